// Stand-in for the native engine core's GeoCore.UGModifyFieldInfo (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGModifyFieldInfo
    {
    }
}
