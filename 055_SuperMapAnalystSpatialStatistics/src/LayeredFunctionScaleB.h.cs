/*
 * Holds the inputs of layered scale sample-size function B: an overall population variance, a
 * per-layer variance field and optional cost data. It writes them onto a native parameter object.
 * The five-argument constructor supplies costs and a cost field and marks cost as known. The
 * two-argument constructor zeroes the costs, nulls the cost field and marks cost as unknown.
 * Properties only update managed fields, and SetSampleParameter sends the function type plus all
 * six values through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例分层抽样量函数B所使用的参数。
    /// </summary>
    public class LayeredFunctionScaleBParameter : SamplingFunctionParameter
    {
        /// <summary>
        /// Total and initial cost are 0 after the two-argument constructor and matter only while
        /// m_bCostUnknown is false.
        /// </summary>
        private double m_dTotalCost;
        private double m_dInitalCost;
        private string m_strLayeredCostFieldName;
        private string m_strLayeredVarianceFieldName;
        /// <summary>
        /// Chosen by the constructor used; the IsCostUnknown setter changes only this flag, leaving
        /// the costs and cost field name as they were.
        /// </summary>
        private bool m_bCostUnknown;
        private double m_dPopulationVariance;
        /// <summary>
        /// 设置抽样量函数参数
        /// </summary>
        /// <param name="dTotalCost">总代价</param>
        /// <param name="dInitalCost">初始代价</param>
        /// <param name="dPopulationVariance">总体变异系数</param>
        /// <param name="strLayeredVarianceFieldName">存放每层的变异系数的字段</param>
        /// <param name="strLayeredCostFieldName">存放平均每个抽样单位的代价的字段</param>
        public LayeredFunctionScaleBParameter(double dTotalCost, double dInitalCost, double dPopulationVariance, string strLayeredVarianceFieldName, string strLayeredCostFieldName)
        {
            // If an assignment throws, the base is disposed with Dispose(true) and the bare throw
            // rethrows the original exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionScaleB;

                m_dTotalCost = dTotalCost;
                m_dInitalCost = dInitalCost;
                m_strLayeredCostFieldName = strLayeredCostFieldName;
                m_strLayeredVarianceFieldName = strLayeredVarianceFieldName;
                // The full constructor always marks cost as known. For example, (500, 50, 0.2,
                // "V", "C") stores cost 500, initial cost 50, variance 0.2, variance field "V",
                // cost field "C" and flag false.
                m_bCostUnknown = false;
                m_dPopulationVariance = dPopulationVariance;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// 设置抽样量函数参数
        /// </summary>
        /// <param name="dPopulationVariance">总体变异系数</param>
        /// <param name="strLayeredVarianceFieldName">存放每层的变异系数的字段</param>
        public LayeredFunctionScaleBParameter(double dPopulationVariance, string strLayeredVarianceFieldName)
        {
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionScaleB;

                // Example: (0.2, "V") yields TotalCost 0, InitalCost 0, LayeredCostFieldName null,
                // IsCostUnknown true and PopulationVariance 0.2.
                m_dTotalCost = 0;
                m_dInitalCost = 0;
                m_strLayeredCostFieldName = null;
                m_strLayeredVarianceFieldName = strLayeredVarianceFieldName;
                m_bCostUnknown = true;
                m_dPopulationVariance = dPopulationVariance;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }
        /// <summary>
        /// Private and empty, so every instance outside this class comes from a constructor that
        /// fixes m_FunctionType to LayeredFunctionScaleB.
        /// </summary>
        private LayeredFunctionScaleBParameter()
        {
        }
        /// <summary>
        /// 获取或设置总体变异系数。
        /// </summary>

        public double PopulationVariance
        {
            get
            {
                return m_dPopulationVariance;
            }
            set
            {
                m_dPopulationVariance = value;
            }
        }
        /// <summary>
        /// 获取或设置总代价。
        /// </summary>
        public double TotalCost
        {
            get
            {
                return m_dTotalCost;
            }
            set
            {
                m_dTotalCost = value;
            }
        }
        /// <summary>
        /// 获取或设置初始代价。
        /// </summary>
        public double InitalCost
        {
            get
            {
                return m_dInitalCost;
            }
            set
            {
                m_dInitalCost = value;
            }
        }
        /// <summary>
        /// 获取或设置体现每层中每个抽样单位的代价的字段的名称
        /// </summary>
        public string LayeredCostFieldName
        {
            get
            {
                return m_strLayeredCostFieldName;
            }
            set
            {
                m_strLayeredCostFieldName = value;
            }
        }
        /// <summary>
        /// 获取或设置体现每层变异系数的字段的名称。
        /// </summary>
        public string LayeredVarianceFieldName
        {
            get
            {
                return m_strLayeredVarianceFieldName;
            }
            set
            {
                m_strLayeredVarianceFieldName = value;
            }
        }
        /// <summary>
        /// 获取或设置每层的平均每个抽样单位的代价是否未知。
        /// </summary>
        public bool IsCostUnknown
        {
            get
            {
                return m_bCostUnknown;
            }
            set
            {
                m_bCostUnknown = value;
            }
        }

        /// <summary>
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // When the native pointer is null the method returns silently, and nothing written
            // through the properties reaches native code.
            if (m_pSamplePara == null)
            {
                return;
            }
            // The type goes first, then each stored value, including a null cost field name or
            // zero costs when cost is unknown.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetTotalCost(m_pSamplePara, m_dTotalCost);
            Module1.SetInitialCost(m_pSamplePara, m_dInitalCost);
            Module1.SetLayeredCostFieldName(m_pSamplePara, m_strLayeredCostFieldName);
            Module1.SetLayeredVarianceFieldName(m_pSamplePara, m_strLayeredVarianceFieldName);
            Module1.SetCostUnknown(m_pSamplePara, m_bCostUnknown);
            Module1.SetPopulationVariance(m_pSamplePara, m_dPopulationVariance);
        }
    }
}
