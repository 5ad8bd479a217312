namespace SuperMap.Realspace.ThreeDDesigner
{
    /// <summary>
    /// 布尔运算类型
    /// Intersect(AB):交集，A和B的公共部分
    /// Diference(A-B):A与B的相交部分在A中去掉后剩余的内容
    /// Union(A+B):A和B的并集
    /// </summary>
    public enum BooleanOperationType
    {
        /// <summary>
        /// 交集，A和B的公共部分
        /// </summary>
        Intersect = 1,

        /// <summary>
        /// A与B的相交部分在A中去掉后剩余的内容
        /// </summary>
        Diference = 2,

        /// <summary>
        /// A和B的并集
        /// </summary>
        Union = 3
    }
}
