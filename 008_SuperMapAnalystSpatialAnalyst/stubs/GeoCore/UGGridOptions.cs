// Stand-in for the native engine core's GeoCore.UGGridOptions (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGGridOptions
    {
        internal enum Exponent
        {
        }
        internal enum InterpolationMethods
        {
            emDensity, emIDW, M_BARRIER, M_KRIGING, M_RBF, M_SIMPLE, M_UNIVERSAL,
        }
        internal enum VariogramMode
        {
        }
    }
}
