namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 内插值插值计算方式。
    /// </summary>
    public enum InterpolateOperateMode
    {
        /// <summary>
        /// IDW 插值。
        /// </summary>
        IDW = 0,

        /// <summary>
        /// 克里金插值，对所有点进行分析。
        /// </summary>
        Krig = 1,

        /// <summary>
        /// 快速克里金插值。
        /// </summary>
        KrigWithQuadTree = 2,

        /// <summary>
        /// RBF 插值，对所有点进行分析。
        /// </summary>
        RBF = 3,

        /// <summary>
        /// 快速 RBF 插值。
        /// </summary>
        RBFWithQuadTree = 4,
    }
}
