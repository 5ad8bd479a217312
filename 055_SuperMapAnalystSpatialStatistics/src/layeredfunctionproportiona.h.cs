/*
 * Holds total cost, initial cost and the names of the per-layer cost and proportion fields for
 * layered proportion sample-size function A, and writes them onto a native parameter object. There
 * is one public constructor, which takes all four values and fixes the type to
 * LayeredFunctionProportionA. Properties change only the managed fields, and SetSampleParameter
 * sends the type and the four values through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例分层抽样量函数A所使用的参数。
    /// </summary>
    public class LayeredFunctionProportionAParameter : SamplingFunctionParameter
    {
        /// <summary>
        /// Costs are stored as given with no range check, so zero or negative values are passed on
        /// to native code unchanged.
        /// </summary>
        private double m_dTotalCost;
        private double m_dInitalCost;
        private string m_strLayeredCostFieldName;
        private string m_strLayeredProportionFieldName; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dTotalCost">总代价</param>
        /// <param name="dInitalCost">初始代价</param> 
        /// <param name="strLayeredProportionFieldName">存放每层比例词条的字段</param> 
        /// <param name="strLayeredCostFieldName">存放平均每个抽样单位的代价的字段</param> 
        public LayeredFunctionProportionAParameter(double dTotalCost, double dInitalCost, string strLayeredProportionFieldName, string strLayeredCostFieldName)
        {
            // If an assignment throws, the base is disposed with Dispose(true), and the bare throw
            // rethrows the same exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionProportionA;
                m_dTotalCost = dTotalCost;
                m_dInitalCost = dInitalCost;
                // Note the parameter order: the proportion field name comes before the cost field
                // name in the signature, though the fields are assigned cost first.
                m_strLayeredCostFieldName = strLayeredCostFieldName;
                m_strLayeredProportionFieldName = strLayeredProportionFieldName;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private and empty, so outside code must go through the four-argument constructor that
        /// sets the function type.
        /// </summary>
        private LayeredFunctionProportionAParameter()
        {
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
        /// 获取或设置代表每层中每个抽样单位的代价的字段的名称。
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
        /// 获取或设置代表每层比例词条的字段的名称。
        /// </summary>
        public string LayeredProportionFieldName
        {
            get
            {
                return m_strLayeredProportionFieldName;
            }
            set
            {
                m_strLayeredProportionFieldName = value;
            }
        }

        /// <summary>
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // Returns quietly when the native pointer is null, so nothing is written and no error
            // reports it.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Writes the type, two costs and two field names; unlike function B, no cost-unknown
            // flag or overall proportion is sent.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetTotalCost(m_pSamplePara, m_dTotalCost);
            Module1.SetInitialCost(m_pSamplePara, m_dInitalCost);
            Module1.SetLayeredCostFieldName(m_pSamplePara, m_strLayeredCostFieldName);
            Module1.SetLayeredProportionFieldName(m_pSamplePara, m_strLayeredProportionFieldName);
        }
    }
}
