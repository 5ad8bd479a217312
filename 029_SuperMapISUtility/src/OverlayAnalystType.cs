namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>叠加分析的两个图层关系类型。</para>
    /// </summary>
    public enum OverlayAnalystType
    {
        /// <summary>
        /// 未知的图层拓扑关系。
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 裁剪关系。
        /// </summary>
        Clip = 1,

        /// <summary>
        /// 擦除。
        /// </summary>
        Erase = 2,

        /// <summary>
        /// 或，包含关系。
        /// </summary>
        Identity = 3,

        /// <summary>
        /// 与、交关系。
        /// </summary>
        Intersect = 4,

        /// <summary>
        /// 异或、对称差关系。
        /// </summary>
        SymmetricDifference = 5,

        /// <summary>
        /// 叠加关系。
        /// </summary>
        Union = 6,
    }
}
