namespace SuperMap.Desktop
{
    /// <summary>
    /// 管线图层的类型。
    /// </summary>
    internal enum PipeLayerType
    {
        /// <summary>
        /// 指定管线图层为结点图层。
        /// </summary>
        Node = 0,

        /// <summary>
        /// 指定管线图层为弧段图层。
        /// </summary>
        Edge,
    }
}
