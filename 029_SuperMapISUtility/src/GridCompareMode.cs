namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格值比较模式。
    /// </summary>
    public enum GridCompareMode
    {
        /// <summary>等于比较符。</summary>
        EqualTo = 0,
        
        /// <summary>大于比较符。</summary>
        GreaterThan = 1,
        
        /// <summary>大于或等于比较符。</summary>
        GreaterThanOrEqualTo = 2,
        
        /// <summary>小于比较符。</summary>
        LessThan = 3,
        
        /// <summary>小于或等于比较符。</summary>
        LessThanOrEqualTo = 4,
    }
}
