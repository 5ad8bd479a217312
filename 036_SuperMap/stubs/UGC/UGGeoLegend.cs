// Stand-in for the native engine core's UGC.UGGeoLegend (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGGeoLegend
    {
        internal enum CADLayerInfo
        {
        }
        internal enum CADLayerGeoInfoList
        {
        }
        internal enum CADLayerTextInfo
        {
        }
        internal enum LayerInfo
        {
        }
    }
}
