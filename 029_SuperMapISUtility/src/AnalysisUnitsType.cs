namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 分析单元类型。
    /// </summary>
    public enum AnalysisUnitsType
    {
        /// <summary>
        /// 栅格单元。
        /// </summary>
        Cell = 0,

        /// <summary>
        /// 地图。
        /// </summary>
        Map = 1,
    }
}
