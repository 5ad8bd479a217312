namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 网络服务区分析类型。
    /// </summary>
    public enum AllocateType
    {
        /// <summary>
        /// 未定义某种服务区分析类型。
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 对网络节点做服务区分析。
        /// </summary>
        Nodes = 1,

        /// <summary>
        /// 对网络弧段做服务区分析。
        /// </summary>
        Edges = 2,

        /// <summary>
        /// 对网络节点和弧段做服务区分析。
        /// </summary>
        NodesAndEdges = 3,
    }
}
