/*
 * Exposes, read-only, the six scalar outcomes of systematic random sampling inference: mean,
 * variance, standard error of the mean, confidence level and upper and lower mean bounds. Each
 * getter reads directly from a shared SamplingInferenceResult that only internal code can supply,
 * and its array fields are not exposed.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    ///  系统随机抽样类进行抽样推断后，存放总体统计结果的类。
    /// </summary>
    public class SystematicRandomSamplingInferenceResult
    {
        private SamplingInferenceResult m_Result;

        /// <summary>
        /// result must be non-null, since every getter dereferences it; the reference is stored
        /// unchanged.
        /// </summary>
        internal SystematicRandomSamplingInferenceResult(SamplingInferenceResult result)
        {
            m_Result = result;
        }
        /// <summary>
        /// 获得系统随机抽样计算的结果：均值。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：均值。</returns>
        public double Mean
        {
            get
            {
                return m_Result.m_dMean;
            }
        }

        /// <summary>
        /// 获得系统随机抽样计算的结果：方差。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：方差。</returns>
        public double Variance
        {
            get
            {
                return m_Result.m_dVariance;
            }
        }

        /// <summary>
        /// 获得系统随机抽样计算的结果：均值的标准误差。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：均值的标准误差。</returns>
        public double StdDevMean
        {
            get
            {
                return m_Result.m_dStdDevMean;
            }
        }

        /// <summary>
        /// 获得系统随机抽样计算的结果：推断总体参数的可靠性。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：推断总体参数的可靠性。</returns>
        public double ConfidenceLevel
        {
            get
            {
                return m_Result.m_dConfidenceLevel;
            }
        }

        /// <summary>
        /// 获得系统随机抽样计算的结果：均值的最大值。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：均值的最大值。</returns>
        public double MeanDomainUpper
        {
            get
            {
                // The upper bound reads m_dUp and the lower bound reads m_dDown; this class does
                // not compare them.
                return m_Result.m_dUp;
            }
        }

        /// <summary>
        /// 获得系统随机抽样计算的结果：均值的最小值。
        /// </summary>
        /// <returns>返回系统随机抽样计算的结果：均值的最小值。</returns>
        public double MeanDomainLower
        {
            get
            {
                return m_Result.m_dDown;
            }
        }
    }
}
