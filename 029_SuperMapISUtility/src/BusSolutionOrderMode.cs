namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>方案排序方式。</para>
    /// </summary>
    public enum BusSolutionOrderMode
    {
        /// <summary>
        /// 按照距离排序。
        /// </summary>
        ByDistance = 0,

        /// <summary>
        /// 按照时间排序。
        /// </summary>
        ByTime = 1,
    }
}
