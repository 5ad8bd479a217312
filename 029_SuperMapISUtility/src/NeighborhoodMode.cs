namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 数据集分析邻域的形状。
    /// </summary>
    public enum NeighborhoodMode
    {
        /// <summary>
        /// 圆环状。
        /// </summary>
        Annulus = 0,

        /// <summary>
        /// 圆形。
        /// </summary>
        Circle = 1,

        /// <summary>
        /// 矩形。
        /// </summary>
        Rectangle = 2,

        /// <summary>
        /// 扇区。
        /// </summary>
        Wedge = 3,
    }
}
