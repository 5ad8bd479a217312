/*
 * Holds the inputs of layered proportion sample-size function B and copies them onto a native
 * parameter object. The caller chooses between two public constructors. The five-argument one
 * supplies total cost, initial cost and a per-layer cost field, and marks cost as known. The
 * two-argument one zeroes both costs, leaves the cost field null and marks cost as unknown. The
 * properties change only the managed fields, and SetSampleParameter later writes the function type
 * and all six values through Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例分层抽样量函数B所使用的参数。
    /// </summary>
    public class LayeredFunctionProportionBParameter : SamplingFunctionParameter
    {
        /// <summary>
        /// Total and initial cost stay 0 after the two-argument constructor, so they only carry
        /// meaning while m_bCostUnknown is false.
        /// </summary>
        private double m_dTotalCost;
        private double m_dInitalCost;
        private string m_strLayeredCostFieldName;
        private string m_strLayeredProportionFieldName;
        /// <summary>
        /// Set by whichever constructor ran, not derived from the other fields; the setter can flip
        /// it later without touching the costs or the cost field name.
        /// </summary>
        private bool m_bCostUnknown;
        private double m_dProportion;

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dTotalCost">总代价</param> 
        /// <param name="dInitalCost">初始代价</param> 
        /// <param name="dProportion">总体的抽样词条比例</param> 
        /// <param name="strLayeredProportionFieldName">存放每层的抽样词条的字段</param> 
        /// <param name="strLayeredCostFieldName">存放平均每个抽样单位的代价的字段</param>

        public LayeredFunctionProportionBParameter(double dTotalCost, double dInitalCost, double dProportion, string strLayeredProportionFieldName, string strLayeredCostFieldName)
        {
            // Every assignment runs inside try: if one throws, the base is disposed with
            // Dispose(true), and the bare throw rethrows the same exception with its stack trace
            // intact.
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionProportionB;
                m_dTotalCost = dTotalCost;
                m_dInitalCost = dInitalCost;
                m_strLayeredCostFieldName = strLayeredCostFieldName;
                m_strLayeredProportionFieldName = strLayeredProportionFieldName;
                // The full constructor marks cost as known. For example, (1000, 200, 0.3, "P",
                // "C") stores cost 1000, initial cost 200, cost field "C", proportion 0.3 and flag
                // false.
                m_bCostUnknown = false;
                m_dProportion = dProportion;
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
        /// <param name="dProportion">总体的抽样词条比例</param> 
        /// <param name="strLayeredProportionFieldName">存放每层的抽样词条的字段</param> 
        public LayeredFunctionProportionBParameter(double dProportion, string strLayeredProportionFieldName)
        {
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionProportionB;
                // Example: (0.3, "P") gives TotalCost 0, InitalCost 0, LayeredCostFieldName null,
                // IsCostUnknown true and Proportion 0.3.
                m_dTotalCost = 0;
                m_dInitalCost = 0;
                m_strLayeredCostFieldName = null;
                m_strLayeredProportionFieldName = strLayeredProportionFieldName;
                m_bCostUnknown = true;
                m_dProportion = dProportion;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private and empty, so outside code can only create an instance through a constructor
        /// that sets m_FunctionType.
        /// </summary>
        private LayeredFunctionProportionBParameter()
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
        /// 获取或设置总体的抽样词条比例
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
        /// 获取或设置代表每层中平均每个抽样单位的代价的字段的名称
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
        /// 获取或设置代表每层抽样词条比例的字段的名称。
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
        /// 获取或设置每层的平均每个单位的代价是否未知。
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
            // A null native pointer makes the method return without writing and without an error,
            // so values changed through the properties are then not sent anywhere.
            if (m_pSamplePara == null)
            {
                return;
            }
            // The function type is written first, then each stored value; a null cost field name
            // left by the two-argument constructor is passed on unchanged.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetTotalCost(m_pSamplePara, m_dTotalCost);
            Module1.SetInitialCost(m_pSamplePara, m_dInitalCost);
            Module1.SetLayeredCostFieldName(m_pSamplePara, m_strLayeredCostFieldName);
            Module1.SetLayeredProportionFieldName(m_pSamplePara, m_strLayeredProportionFieldName);
            Module1.SetCostUnknown(m_pSamplePara, m_bCostUnknown);
            Module1.SetProportion(m_pSamplePara, m_dProportion);
        }
    }
}
