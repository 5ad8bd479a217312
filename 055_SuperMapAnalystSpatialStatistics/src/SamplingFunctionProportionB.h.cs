/*
 * Carries the proportion, allowed relative error and significance level for proportion sample-size
 * function B, and writes them with the function type onto a native parameter object. The public
 * constructor fixes the type to FunctionProportionB. Property setters only change the managed
 * fields, and SetSampleParameter is what sends them to native code.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数B所使用的参数。
    /// </summary> 
    public class SamplingFunctionProportionBParameter : SamplingFunctionParameter
    {
        private double m_dProportion;
        private double m_dRelativeError;
        private double m_dSignificanceLevel;

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dProportion">比例词条</param> 
        /// <param name="dRelativeError">允许的相对误差</param> 
        /// <param name="dSignificanceLevel">显著性水平</param> 
        public SamplingFunctionProportionBParameter(double dProportion, double dRelativeError, double dSignificanceLevel)
        {
            // If an assignment throws, the base is disposed with Dispose(true) and the bare throw
            // rethrows the same exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionProportionB;
                m_dProportion = dProportion;
                m_dRelativeError = dRelativeError;
                m_dSignificanceLevel = dSignificanceLevel;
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
        private SamplingFunctionProportionBParameter()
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
        /// 获取或设置容许的相对误差
        /// </summary>
        public double RelativeError
        {
            get
            {
                return m_dRelativeError;
            }
            // Stores any double unchecked, so values such as 0 or negative numbers pass straight
            // through to native code.
            set
            {
                m_dRelativeError = value;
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
            // Returns without writing when the native pointer is null, so no error reports that
            // the values went nowhere.
            if (m_pSamplePara == null)
            {
                return;
            }
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetProportion(m_pSamplePara, m_dProportion);
            // The relative error goes through SetRelativeError, where functions A and C use
            // SetAbsoluteError for their error value instead.
            Module1.SetRelativeError(m_pSamplePara, m_dRelativeError);
            Module1.SetSignificanceLevel(m_pSamplePara, m_dSignificanceLevel);
        }
    }
}
