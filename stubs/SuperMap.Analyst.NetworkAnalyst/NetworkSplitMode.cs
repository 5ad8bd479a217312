// Stand-in for the GIS engine's NetworkSplitMode (SuperMap.Analyst.NetworkAnalyst), which no part holds: the values that part 038 names.
namespace SuperMap.Analyst.NetworkAnalyst
{
    public enum NetworkSplitMode
    {
        NotSplit,
        NoSplit = NotSplit,
        LineSplitLine,
        LineSplitByPointAndLine = LineSplitLine,
        PointSplitLine,
        LineSplitByPoint = PointSplitLine
    }
}
