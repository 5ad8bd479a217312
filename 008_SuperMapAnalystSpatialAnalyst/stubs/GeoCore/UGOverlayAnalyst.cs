// Stand-in for the native engine core's GeoCore.UGOverlayAnalyst (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGOverlayAnalyst
    {
        internal enum UGOverlayMode
        {
            Clip, Erase, Identity, Intersect, Union, Update, XOR,
        }
    }
}
