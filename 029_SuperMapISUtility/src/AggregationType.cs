namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>聚合统计类型。</para>
    /// </summary>
    public enum AggregationType
    {
        /// <summary><para>求和。</para></summary>
        Sum = 0,
        
        /// <summary><para>最小值</para></summary>
        Min = 1,
        
        /// <summary><para>最大值</para></summary>
        Max = 2,
        
        /// <summary><para>平均值</para></summary>
        Mean = 3,
        
        /// <summary><para>中值</para></summary>
        Median = 4,
    }
}
