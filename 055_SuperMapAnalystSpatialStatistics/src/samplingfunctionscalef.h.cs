/*
 * Carries a coefficient of variation, allowed relative error, significance level and initial
 * iteration size for scale sample-size function F, and writes them with the function type onto a
 * native parameter object. The public constructor fixes the type to FunctionScaleF and stores each
 * value unchecked. Properties only update managed fields, and SetSampleParameter pushes them
 * through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数F所使用的参数。
    /// </summary>
    public class SamplingFunctionScaleFParameter : SamplingFunctionParameter
    {
        private double m_dCoefficientOfVariation;
        private double m_dRelativeError;
        private double m_dSignificanceLevel; 
        /// <summary>
        /// Integer start size for the native iteration; stored as given, so zero or negative values
        /// pass through unchanged.
        /// </summary>
        private int m_nInitialIteratedSize; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary>
        /// <param name="dCoefficientOfVariation">拟分析总体变异系数</param>
        /// <param name="dRelativeError">允许的相对误差</param>
        /// <param name="dSignificanceLevel">显著性水平</param>
        /// <param name="nInitialIteratedSize">迭代计算抽样量的初始抽样量</param>
        public SamplingFunctionScaleFParameter(double dCoefficientOfVariation, double dRelativeError, double dSignificanceLevel, int nInitialIteratedSize)
        {
            // On an exception the base is disposed via Dispose(true), and the bare throw rethrows
            // the original exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionScaleF;
                m_dCoefficientOfVariation = dCoefficientOfVariation;
                m_dRelativeError = dRelativeError;
                m_dSignificanceLevel = dSignificanceLevel;
                m_nInitialIteratedSize = nInitialIteratedSize;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private and empty, so outside code cannot create an instance without setting the
        /// function type through the public constructor.
        /// </summary>
        private SamplingFunctionScaleFParameter()
        {
        }

        /// <summary>
        /// 获取或设置拟分析总体变异系数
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
        /// 获取或设置允许的相对误差
        /// </summary>
        public double RelativeError
        {
            get
            {
                return m_dRelativeError;
            }
            set
            {
                m_dRelativeError = value;
            }
        }

        /// <summary>
        /// 获取或设置显著性水平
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
        /// 获取或设置初始抽样量，用于抽样函数进行迭代计算，以得到抽样量近似值
        /// </summary>
        public int InitialIteratedSize
        {
            get
            {
                return m_nInitialIteratedSize;
            }
            set
            {
                m_nInitialIteratedSize = value;
            }
        }

        /// <summary>
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // Returns silently when the native pointer is null, so nothing reaches native code.
            if (m_pSamplePara == null)
            {
                return;
            }
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetCoefficientOfVariation(m_pSamplePara, m_dCoefficientOfVariation);
            Module1.SetRelativeError(m_pSamplePara, m_dRelativeError);
            Module1.SetSignificanceLevel(m_pSamplePara, m_dSignificanceLevel);
            // The iteration size is written last, after the coefficient, relative error and
            // significance level, each through its own Module1 setter.
            Module1.SetInitialIteratedSize(m_pSamplePara, m_nInitialIteratedSize);
        }
    }
}
