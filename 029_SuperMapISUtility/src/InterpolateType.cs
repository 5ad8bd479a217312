namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 插值类型。
    /// </summary>
    public enum InterpolateType
    {
        /// <summary>
        /// 不规则三角剖分法插值。
        /// 即 TIN 插值方法。
        /// TIN 模型是一个三角锥体。
        /// 通过构造包含散点集且不含其它顶点的三角形来做到这一点。
        /// </summary>
        TIN = 1,

        /// <summary>
        /// 反距离加权法插值。
        /// </summary>
        IDW = 2,

        /// <summary>
        /// 克里金法插值。
        /// </summary>
        Krig = 3,

        /// <summary>
        /// B样条插值方法。
        /// </summary>
        BSpline = 4,
    }
}
