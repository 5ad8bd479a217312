/*
 * Exposes, read-only, the results of sandwich random sampling inference held in a shared
 * SamplingInferenceResult. These are the overall mean, variance, standard error of the mean,
 * confidence level and mean bounds, the per-layer IDs and means, and the IDs, means and variances
 * of the reporting units. Only internal code can construct it, and each getter reads one field of
 * the wrapped object without copying or recomputing.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 三明治随机抽样类进行抽样推断后，存放总体统计结果的类。
    /// </summary>
    public class SandwichRandomSamplingInferenceResult
    {
        private SamplingInferenceResult m_Result;

        /// <summary>
        /// result must be non-null, as every getter dereferences it; the same object is kept, not a
        /// copy.
        /// </summary>
        internal SandwichRandomSamplingInferenceResult(SamplingInferenceResult result)
        {
            m_Result = result;
        }
        /// <summary>
        /// 获得三明治随机抽样计算的结果：均值。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：均值。</returns>
        public double Mean
        {
            get
            {
                return m_Result.m_dMean;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果：方差。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：方差。</returns>
        public double Variance
        {
            get
            {
                return m_Result.m_dVariance;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果：均值的标准误差。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：均值的标准误差。</returns>
        public double SpatialStdDevMean
        {
            get
            {
                // Reads the same m_dStdDevMean field that the simple and systematic result classes
                // expose as StdDevMean.
                return m_Result.m_dStdDevMean;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果：推断总体参数的可靠性。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：推断总体参数的可靠性。</returns>
        public double ConfidenceLevel
        {
            get
            {
                return m_Result.m_dConfidenceLevel;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果：均值的最大值。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：均值的最大值。</returns>
        public double MeanDomainUpper
        {
            get
            {
                // Upper reads m_dUp and lower reads m_dDown; no ordering between them is enforced
                // here.
                return m_Result.m_dUp;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果：均值的最小值。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果：均值的最小值。</returns>
        public double MeanDomainLower
        {
            get
            {
                return m_Result.m_dDown;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果，各层的ID。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果，各层的ID。</returns>
        public int[] LayeredIDs
        {
            get
            {
                // Returns the stored array itself, so element changes made by a caller are visible
                // to every later reader of the same result.
                return m_Result.m_arrLayeredID;
            }
        }
        /// <summary>
        /// 获得三明治随机抽样计算的结果，每一层中，各层相应各层的均值。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果，每一层中，各层相应各层的均值。</returns>
        public double[] LayeredMeans
        {
            get
            {
                return m_Result.m_arrLayeredMean;
            }
        }

        /// <summary>
        ///  获得三明治随机抽样计算的结果，每一个三级层中，三级层的ID。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果，每一个三级层中，三级层的ID。</returns>
        public int[] ReportingUnitIDs
        {
            get
            {
                // ReportingUnitIDs, ReportingUnitMeans and ReportingUnitVariances return
                // m_arrReportID, m_arrTopMean and m_arrTopVariance as stored. Their lengths are
                // whatever the builder supplied, and none is checked against another.
                return m_Result.m_arrReportID;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果，每一个三级层中，三级层的相应的均值。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果，每一个三级层中，三级层的相应的均值。</returns>
        public double[] ReportingUnitMeans
        {
            get
            {
                return m_Result.m_arrTopMean;
            }
        }

        /// <summary>
        /// 获得三明治随机抽样计算的结果，每一个三级层中，三级层的相应的方差。
        /// </summary>
        /// <returns>返回三明治随机抽样计算的结果，每一个三级层中，三级层的相应的方差。</returns>
        public double[] ReportingUnitVariances
        {
            get
            {
                return m_Result.m_arrTopVariance;
            }
        }
    }
}
