// Stand-in for the engine's SuperMap.Data.AttributeStatisticsType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum AttributeStatisticsType
    {
        Average,
        Max,
        MaxSmid,
        Min,
        MinSmid,
        SeperateValue,
        Sum
    }
}
