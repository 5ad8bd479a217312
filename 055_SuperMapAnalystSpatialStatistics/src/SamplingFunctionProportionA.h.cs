/*
 * Carries the proportion, allowed absolute error and significance level for proportion sample-size
 * function A, and writes them with the function type onto a native parameter object. The single
 * public constructor fixes the type to FunctionProportionA. The properties only update managed
 * fields, which reach native code when SetSampleParameter runs.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数A所使用的参数。
    /// </summary> 
    public class SamplingFunctionProportionAParameter : SamplingFunctionParameter
    {
        private double m_dProportion;
        private double m_dAbsoluteError;
        private double m_dSignificanceLevel;
        /// <summary>
        /// 设置抽样量函数参数
        /// </summary>
        /// <param name="dProportion">比例词条</param>
        /// <param name="dAbsoluteError">容许绝对误差</param>
        /// <param name="dSignificanceLevel">显著性水平</param>
        public SamplingFunctionProportionAParameter(double dProportion, double dAbsoluteError, double dSignificanceLevel)
        {
            // On any exception the base is disposed with Dispose(true), and the bare throw
            // rethrows the original exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionProportionA;
                m_dProportion = dProportion;
                m_dAbsoluteError = dAbsoluteError;
                m_dSignificanceLevel = dSignificanceLevel;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Private, so each instance comes through the public constructor and has its function type
        /// set.
        /// </summary>
        private SamplingFunctionProportionAParameter()
        {
        }
        /// <summary>
        /// 获取或设置比例词条
        /// </summary>
        public double Proportion
        {
            get
            {
                return m_dProportion;
            }
            set
            {
                m_dProportion = value;
            }
        }
        /// <summary>
        /// 获取或设置容许的绝对误差。
        /// </summary>
        public double AbsoluteError
        {
            get
            {
                return m_dAbsoluteError;
            }
            // No range check is made: any double, including negative values or NaN, is stored and
            // later passed on unchanged.
            set
            {
                m_dAbsoluteError = value;
            }
        }
        /// <summary>
        /// 获取或设置显著性水平。
        /// </summary>
        public double SignificanceLevel
        {
            get
            {
                return m_dSignificanceLevel;
            }
            set
            {
                m_dSignificanceLevel = value;
            }
        }

        /// <summary>
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // A null native pointer makes the method return without writing and without raising an
            // error.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Writes the function type first and then the three values, each with its own Module1
            // setter.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetProportion(m_pSamplePara, m_dProportion);
            Module1.SetAbsoluteError(m_pSamplePara, m_dAbsoluteError);
            Module1.SetSignificanceLevel(m_pSamplePara, m_dSignificanceLevel);
        }
    }
}
