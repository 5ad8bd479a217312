namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 系统级常量
    /// </summary>
    public struct Constants
    {
        /// <summary>极小值</summary>
        public const double SmallValue = 1e-10;
    }
}
