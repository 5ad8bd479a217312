namespace SuperMap.IS.Utility
{
    using System;
    
    /// <summary>
    /// <para>非线性回归方法。</para>
    /// </summary>
    [Serializable]
    public enum NonlinearRegressionMethod
    {
        /// <summary>
        /// 指数曲线方程。
        /// </summary>
        ExponentialCurve = 0,

        /// <summary>
        /// 对数曲线方程。
        /// </summary>
        LogarithmicCurve = 1,

        /// <summary>
        /// 幂曲线方程。
        /// </summary>
        PowersCurve = 2,

        /// <summary>
        /// 双曲线方程。
        /// </summary>
        Hyperbola = 3,

        /// <summary>
        /// S 曲线方程。
        /// </summary>
        SCurve = 4,
    }
}
