namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 公交线路方向类型。
    /// </summary>
    public enum BusLineDirection
    {
        /// <summary>
        /// 正向。
        /// </summary>
        Forward = 0,

        /// <summary>
        /// 反向。
        /// </summary>
        Backward = 1,

        /// <summary>
        /// 双向。
        /// </summary>
        Both = 2,
    }
}
