/*
 * Carries a presampling proportion, a coefficient of variation and a presampling size for
 * proportion sample-size function E, and writes them with the function type onto a native
 * parameter object. The public constructor fixes the type to FunctionProportionE. The properties
 * change only managed fields, which SetSampleParameter later sends through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数E所使用的参数。
    /// </summary> 
    public class SamplingFunctionProportionEParameter : SamplingFunctionParameter
    {
        private double m_dPresamplingProportion;
        /// <summary>
        /// Sent through SetCoefficientOfVariation, where function D sends its second value through
        /// SetExpectedVariance.
        /// </summary>
        private double m_dCoefficientOfVariation;
        private int m_nPresamplingSize; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dPresamplingProportion">预抽样比例词条</param> 
        /// <param name="dCoefficientOfVariation">变异系数</param> 
        /// <param name="nPresamplingSize">预抽样量</param> 
        public SamplingFunctionProportionEParameter(double dPresamplingProportion, double dCoefficientOfVariation, int nPresamplingSize)
        {
            // If an assignment throws, the base is disposed with Dispose(true) and the bare throw
            // rethrows the same exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionProportionE;
                m_dPresamplingProportion = dPresamplingProportion;
                m_dCoefficientOfVariation = dCoefficientOfVariation;
                m_nPresamplingSize = nPresamplingSize;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private, so outside code must supply all three values through the public constructor.
        /// </summary>
        private SamplingFunctionProportionEParameter()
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
        /// 获取或设置变异系数，通过比较预抽样变异系数与变异系数得到调整抽样量函数。
        /// </summary>
        public double CoefficientOfVariation
        {
            get
            {
                return m_dCoefficientOfVariation;
            }
            set
            {
                m_dCoefficientOfVariation = value;
            }
        }

        /// <summary>
        /// 获取或设置预抽样的抽样量。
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
            // With a null native pointer the method returns without writing and without an error.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Writes the type first, then proportion, coefficient and the integer presampling
            // size, which is passed on even if zero or negative.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetPresamplingProportion(m_pSamplePara, m_dPresamplingProportion);
            Module1.SetCoefficientOfVariation(m_pSamplePara, m_dCoefficientOfVariation);
            Module1.SetPresamplingSize(m_pSamplePara, m_nPresamplingSize);
        }
    }
}
