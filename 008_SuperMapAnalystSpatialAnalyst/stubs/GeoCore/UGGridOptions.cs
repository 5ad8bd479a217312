// Stand-in for the native engine core's GeoCore.UGGridOptions (part 008): no native engine behind it. The options are a
// block of zeroed memory holding the settings the interpolation and density parameters write, read back as written.
using System;
using System.Runtime.InteropServices;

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

        internal double Resolution;
        internal int Power;
        internal int MaxPointCountInNode;
        internal int MaxPointCountForInterpolation;
        internal InterpolationMethods Method;
        internal double Range, Sill, Anisotropy, Mean, Nugget, Smooth, Tension;
        internal int ExponentValue, VariogramModeValue;

        // A new options block, zeroed but for the power of the inverse distance weighting, 2 by default.
        internal static UGGridOptions* New()
        {
            UGGridOptions* options = (UGGridOptions*)Marshal.AllocHGlobal(sizeof(UGGridOptions));
            *options = default(UGGridOptions);
            options->Power = 2;
            return options;
        }
    }
}
