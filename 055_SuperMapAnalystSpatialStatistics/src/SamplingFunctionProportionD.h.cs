/*
 * Carries a presampling proportion, an expected variance and a presampling size for proportion
 * sample-size function D, and writes them with the function type onto a native parameter object.
 * The public constructor fixes the type to FunctionProportionD. The properties only update managed
 * fields, which reach native code through SetSampleParameter.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数D所使用的参数。
    /// </summary> 
    public class SamplingFunctionProportionDParameter : SamplingFunctionParameter
    {
        private double m_dPresamplingProportion;
        private double m_dExpectedVariance;
        /// <summary>
        /// An int, not a double like the other two values; it is stored unchecked, so 0 or negative
        /// sizes are passed on as given.
        /// </summary>
        private int m_nPresamplingSize; 
        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dPresamplingProportion">预抽样比例词条</param> 
        /// <param name="dExpectedVariance">期望变异系数</param> 
        /// <param name="nPresamplingSize">预抽样量</param> 
        public SamplingFunctionProportionDParameter(double dPresamplingProportion, double dExpectedVariance, int nPresamplingSize)
        {
            // If an assignment throws, the base is disposed with Dispose(true), and the bare throw
            // rethrows the same exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionProportionD;
                m_dPresamplingProportion = dPresamplingProportion;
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
        /// Private, so outside code has to provide all three values through the public constructor.
        /// </summary>
        private SamplingFunctionProportionDParameter()
        {
        }
        /// <summary>
        /// 获取或设置预抽样比例词条
        /// </summary>
        public double PresamplingProportion
        {
            get
            {
                return m_dPresamplingProportion;
            }
            set
            {
                m_dPresamplingProportion = value;
            }
        }
        /// <summary>
        /// 获取或设置期望的变异系数， 通过比较预抽样变异和期望变异得到调整抽样量函数。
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
        /// 获取或设置预抽样量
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
            // With a null native pointer the method returns without writing anything and without
            // an error.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Writes the type and then the three values; the expected variance uses the same
            // SetExpectedVariance setter as function G.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetPresamplingProportion(m_pSamplePara, m_dPresamplingProportion);
            Module1.SetExpectedVariance(m_pSamplePara, m_dExpectedVariance);
            Module1.SetPresamplingSize(m_pSamplePara, m_nPresamplingSize);
        }
    }
}
