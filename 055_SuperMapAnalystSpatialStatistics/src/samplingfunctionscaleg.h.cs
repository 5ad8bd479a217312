/*
 * Carries a presampling variance, an expected variance and a presampling size for scale
 * sample-size function G, and writes them with the function type onto a native parameter object.
 * The public constructor fixes the type to FunctionScaleG. The properties only change managed
 * fields, which reach native code through SetSampleParameter.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数G所使用的参数。
    /// </summary>
    public class SamplingFunctionScaleGParameter : SamplingFunctionParameter
    {
        private double m_dPresamplingVariance;
        private double m_dExpectedVariance;
        /// <summary>
        /// An int stored unchecked, so zero or negative sizes are passed on as given.
        /// </summary>
        private int m_nPresamplingSize; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary>
        /// <param name="dPresamplingVariance">预抽样变异系数 </param>
        /// <param name="dExpectedVariance">期望变异系数</param>
        /// <param name="nPresamplingSize">预抽样量</param>
        public SamplingFunctionScaleGParameter(double dPresamplingVariance, double dExpectedVariance, int nPresamplingSize)
        {
            // If an assignment throws, the base is disposed with Dispose(true), and the bare throw
            // rethrows the same exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionScaleG;
                m_dPresamplingVariance = dPresamplingVariance;
                m_dExpectedVariance = dExpectedVariance;
                m_nPresamplingSize = nPresamplingSize;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private, so every outside instance comes through the three-argument constructor with its
        /// type set.
        /// </summary>
        private SamplingFunctionScaleGParameter()
        {
        }

        /// <summary>
        /// 获取或设置预抽样变异系数，通过比较预抽样变异系数与期望变异系数得到调整抽样量函数。
        /// </summary>
        public double PresamplingVariance
        {
            get
            {
                return m_dPresamplingVariance;
            }
            set
            {
                m_dPresamplingVariance = value;
            }
        }

        /// <summary>
        /// 获取或设置期望的变异系数，通过比较预抽样变异系数与期望变异系数得到调整抽样量函数。
        /// </summary>
        public double ExpectedVariance
        {
            get
            {
                return m_dExpectedVariance;
            }
            set
            {
                m_dExpectedVariance = value;
            }
        }

        /// <summary>
        /// 获取或设置预抽样量，用于计算预抽样变异系数中的基数。
        /// </summary>
        public int PresamplingSize
        {
            get
            {
                return m_nPresamplingSize;
            }
            set
            {
                m_nPresamplingSize = value;
            }
        }

        /// <summary>
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // A null native pointer makes the method return quietly, with nothing written.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Writes the type, then presampling variance, expected variance and size; the expected
            // variance uses the same setter as proportion function D.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetPresamplingVariance(m_pSamplePara, m_dPresamplingVariance);
            Module1.SetExpectedVariance(m_pSamplePara, m_dExpectedVariance);
            Module1.SetPresamplingSize(m_pSamplePara, m_nPresamplingSize);
        }
    }
}
