namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 距离计算方式。用于设置缓冲区分析量算距离的方式。
    /// </summary>
    [Serializable]
    public enum DistanceMethod
    {
        /// <summary>
        /// 绝对距离。
        /// </summary>
        Absolute = 1,

        /// <summary>
        /// 欧氏距离。
        /// </summary>
        Euclidean = 2,

        /// <summary>
        /// 明可夫斯基距离。
        /// </summary>
        Minkowski = 3,

        /// <summary>
        /// 切比雪夫距离。
        /// </summary>
        Chebyishev = 4
    }
}
