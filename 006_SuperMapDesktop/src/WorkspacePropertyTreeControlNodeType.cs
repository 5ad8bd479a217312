namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间属性页上的树节点的类型
    /// </summary>
    public enum WorkspacePropertyTreeControlNodeType
    {
        /// <summary>
        /// 一般节点，可添加子节点
        /// </summary>
        Property
    }
}
