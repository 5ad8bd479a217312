namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 连接类型枚举类
    /// </summary>
    public enum JoinType
    {
        /// <summary>
        /// 内连接
        /// </summary>
        InnerJoin = 0,
        /// <summary>
        /// 左连接
        /// </summary>
        LeftJoin = 1,
        /// <summary>
        /// 右连接
        /// </summary>
        RightJoin = 2,
        /// <summary>
        /// 完整外部连接
        /// </summary>
        FullJoin = 3
    }
}
