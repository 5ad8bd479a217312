/*
 * Exposes, read-only, the figures held in a SamplingInferenceResult after layered random sampling
 * inference. These are the overall mean, variance, standard error of the mean, confidence level,
 * the upper and lower bounds of the mean, and the per-layer IDs and means. Only internal code can
 * construct it. Each getter reads straight from the wrapped object, so nothing is copied or
 * recomputed.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 分层随机抽样类进行抽样推断后，存放总体统计结果的类。
    /// </summary>
    public class LayeredRandomSamplingInferenceResult
    {
        private SamplingInferenceResult m_Result;

        /// <summary>
        /// result must be non-null, since every getter dereferences it; it is stored as given, not
        /// copied.
        /// </summary>
        internal LayeredRandomSamplingInferenceResult(SamplingInferenceResult result)
        {
            m_Result = result;
        }
        /// <summary>
        /// 获得分层随机抽样计算的结果：均值。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：均值。</returns>
        public double Mean
        {
            get
            {
                return m_Result.m_dMean;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果：方差。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：方差。</returns>
        public double Variance
        {
            get
            {
                return m_Result.m_dVariance;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果：均值的标准误差。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：均值的标准误差。</returns>
        public double StdDevMean
        {
            get
            {
                return m_Result.m_dStdDevMean;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果：推断总体参数的可靠性。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：推断总体参数的可靠性。</returns>
        public double ConfidenceLevel
        {
            get
            {
                return m_Result.m_dConfidenceLevel;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果：均值的最大值。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：均值的最大值。</returns>
        public double MeanDomainUpper
        {
            get
            {
                // The upper bound comes from m_dUp and the lower bound from m_dDown; neither
                // getter compares the two.
                return m_Result.m_dUp;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果：均值的最小值。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果：均值的最小值。</returns>
        public double MeanDomainLower
        {
            get
            {
                return m_Result.m_dDown;
            }
        }

        /// <summary>
        /// 获得分层随机抽样计算的结果，各层的ID。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果，各层的ID。</returns>

        public int[] LayeredIDs
        {
            get
            {
                // Returns the stored array itself, so changing its elements changes what later
                // callers and LayeredMeans users of the same result see.
                return m_Result.m_arrLayeredID;
            }
        }
        /// <summary>
        /// 获得分层随机抽样计算的结果，每一层中，各层相应的抽样词条或者各层的均值。
        /// </summary>
        /// <returns>返回分层随机抽样计算的结果，每一层中，各层相应的抽样词条或者各层的均值。</returns>
        public double[] LayeredMeans
        {
            get
            {
                return m_Result.m_arrLayeredMean;
            }
        }
    }
}
