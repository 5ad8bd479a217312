/*
 * Plain container for one inference outcome, shared by the public ...InferenceResult wrappers,
 * which read its public fields directly. It holds six scalar statistics and five arrays for layers
 * and reporting units.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计结果，类内部具体抽样类型的抽样推断结果XXXXXXInferenceResult的内部完整实现类。
    /// </summary>
    internal class SamplingInferenceResult
    {
            /// <summary>
            /// Public fields with no checks; each wrapper returns them as they are.
            /// </summary>
            public double m_dMean;
            public double m_dVariance;
            public double m_dStdDevMean;
            public double m_dConfidenceLevel;
            public double m_dUp;
            public double m_dDown;
            public int[] m_arrLayeredID;
            public double[] m_arrLayeredMean;
            public int[] m_arrReportID;
            public double[] m_arrTopMean;
            public double[] m_arrTopVariance;

            /// <summary>
            /// Each argument goes to its field unchanged; the five arrays are kept by reference, so
            /// the caller's arrays and this object share the same elements.
            /// </summary>
            internal SamplingInferenceResult(double dMean, double dVariance, double dStdDevMean, double dConfidenceLevel, double dUp, double dDown, int[] arrLayeredID, double[] arrLayeredMean, int[] arrReportID, double[] arrTopMean, double[] arrTopVariance)
            {
                m_dMean = dMean;
                m_dVariance = dVariance;
                m_dStdDevMean = dStdDevMean;
                m_dConfidenceLevel = dConfidenceLevel;
                m_dUp = dUp;
                m_dDown = dDown;
                m_arrLayeredID = arrLayeredID;
                m_arrLayeredMean = arrLayeredMean;
                m_arrReportID = arrReportID;
                m_arrTopMean = arrTopMean;
                m_arrTopVariance = arrTopVariance;
            }
    }
}
