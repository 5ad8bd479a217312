// Stand-in for the native engine core's GeoCore.RasterCollectionErrorInfo (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct RasterCollectionErrorInfo
    {
    }
}
