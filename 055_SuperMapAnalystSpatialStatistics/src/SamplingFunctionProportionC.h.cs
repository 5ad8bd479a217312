/*
 * Carries the proportion, allowed absolute error, significance level and an initial iteration size
 * for proportion sample-size function C. It writes them with the function type onto a native
 * parameter object. The public constructor fixes the type to FunctionProportionC and stores all
 * four values unchecked. Properties only change managed fields, and SetSampleParameter pushes them
 * through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例抽样量函数C所使用的参数。
    /// </summary> 
    public class SamplingFunctionProportionCParameter : SamplingFunctionParameter
    {
        private double m_dProportion;
        private double m_dAbsoluteError;
        private double m_dSignificanceLevel;

        /// <summary>
        /// Integer start size handed to native code as the initial iterated size. It is stored
        /// without checks, so zero or negative values pass straight through.
        /// </summary>
        private int m_nInitialIteratedSize; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dProportion">比例词条</param> 
        /// <param name="dAbsoluteError">容许绝对误差</param> 
        /// <param name="dSignificanceLevel">显著性水平</param> 
        /// <param name="nInitialIteratedSize">初始迭代抽样量</param> 

        public SamplingFunctionProportionCParameter(double dProportion, double dAbsoluteError, double dSignificanceLevel, int nInitialIteratedSize)
        {
            // On an exception the base is disposed via Dispose(true), and the bare throw rethrows
            // the original exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.FunctionProportionC;
                m_dProportion = dProportion;
                m_dAbsoluteError = dAbsoluteError;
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
        /// Private and empty, so every instance outside this class is built by the four-argument
        /// constructor with its type set.
        /// </summary>
        private SamplingFunctionProportionCParameter()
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
        /// 获取或设置容许的绝对误差
        /// </summary>
        public double AbsoluteError
        {
            get
            {
                return m_dAbsoluteError;
            }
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
        /// 获取或设置初始抽样量，用于抽样函数进行迭代计算，以得到抽样量近似值
        /// </summary>
        public int InitialIteratedSize
        {
            get
            {
                return m_nInitialIteratedSize;
            }
            // Changing the size here affects native code only once SetSampleParameter writes it
            // again.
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
            // A null native pointer ends the method quietly, with nothing written and no
            // exception.
            if (m_pSamplePara == null)
            {
                return;
            }
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetProportion(m_pSamplePara, m_dProportion);
            Module1.SetAbsoluteError(m_pSamplePara, m_dAbsoluteError);
            Module1.SetSignificanceLevel(m_pSamplePara, m_dSignificanceLevel);
            // After the three values shared with function A, the iteration size is written last
            // through SetInitialIteratedSize.
            Module1.SetInitialIteratedSize(m_pSamplePara, m_nInitialIteratedSize);
        }
    }
}
