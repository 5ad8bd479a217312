// Stand-in for the native engine core's UGC.UGChartDatasetGroup (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGChartDatasetGroup
    {
        internal enum ChartDatasetGroupType
        {
            UGCDSNone = 0,
            UGCDS57Group = 1,
            UGCDSENCGroup = 2
        }
    }
}
