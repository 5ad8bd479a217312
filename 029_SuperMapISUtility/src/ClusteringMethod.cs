namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 聚类方法。用于设置距离矩阵分析的聚类方法。
    /// </summary>
    [Serializable]
    public enum ClusteringMethod
    {
        /// <summary>
        /// 直接法。
        /// </summary>
        Direct = 0,

        /// <summary>
        /// 最近邻法。
        /// </summary>
        NearestNeighbor = 1,

        /// <summary>
        /// 最远邻法。
        /// </summary>
        FurthestNeighbor = 2,

        /// <summary>
        /// 中线法/中间线法。
        /// </summary>
        MidLine = 3,

        /// <summary>
        /// 重心法。
        /// </summary>
        Centroid = 4,

        /// <summary>
        /// 组平均术/组平均法。
        /// </summary>
        GroupAverage = 5,

        /// <summary>
        /// This member and the next have no documentation. Their numbers must stay fixed because
        /// they are exchanged as integers.
        /// </summary>
        SumSquareOfDistance = 6,

        AlterableAverage = 7,

        /// <summary>
        /// 可变法。
        /// </summary>
        Alterable = 8,
    }
}
