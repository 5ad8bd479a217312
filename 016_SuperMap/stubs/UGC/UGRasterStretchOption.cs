// Stand-in for the native engine core's UGC.UGRasterStretchOption (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGRasterStretchOption
    {
        internal enum StretchType
        {
        StNone,
        StStdDev,
        StMinMax,
        StHistEqual,
        StHistSpecify,
        StGaussian,
        StPercentClip,
        }
    }
}
