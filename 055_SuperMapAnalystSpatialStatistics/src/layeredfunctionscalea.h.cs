/*
 * Holds total cost, initial cost and the names of the per-layer cost and variance fields for
 * layered scale sample-size function A, and writes them onto a native parameter object. The single
 * public constructor takes all four values and fixes the type to LayeredFunctionScaleA. Properties
 * only update managed fields, and SetSampleParameter sends the type and the four values through
 * Module1.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// 总体统计比例分层抽样量函数A所使用的参数。
    /// </summary>
    public class LayeredFunctionScaleAParameter : SamplingFunctionParameter
    {
        /// <summary>
        /// Both costs are stored unchecked, so any double, including 0 or a negative number,
        /// reaches native code as given.
        /// </summary>
        private double m_dTotalCost;
        private double m_dInitalCost;
        private string m_strLayeredCostFieldName;
        private string m_strLayeredVarianceFieldName; 

        /// <summary>
        /// 设置抽样量函数参数
        /// </summary> 
        /// <param name="dTotalCost">总代价</param>
        /// <param name="dInitalCost">初始代价</param> 
        /// <param name="strLayeredVarianceFieldName">存放每层的变异系数的字段</param> 
        /// <param name="strLayeredCostFieldName">存放平均每个抽样单位的代价的字段</param> 
        public LayeredFunctionScaleAParameter(double dTotalCost, double dInitalCost, string strLayeredVarianceFieldName, string strLayeredCostFieldName)
        {
            // On an exception the base is disposed with Dispose(true), and the bare throw rethrows
            // the original exception with its stack trace.
            try
            {
                m_FunctionType = SamplingFunctionType.LayeredFunctionScaleA;
                m_dTotalCost = dTotalCost;
                m_dInitalCost = dInitalCost;
                // The variance field name comes before the cost field name in the signature, so
                // positional callers must keep that order.
                m_strLayeredCostFieldName = strLayeredCostFieldName;
                m_strLayeredVarianceFieldName = strLayeredVarianceFieldName;
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Private, so every outside instance comes from the public constructor with its type set.
        /// </summary>
        private LayeredFunctionScaleAParameter()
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
        /// 获取或设置体现每层变异系数的字段的名称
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
        /// Writes the function type and this function's values into the native parameter object;
        /// after disposal there is no object left to write to.
        /// </summary>
        private protected override unsafe void SetSampleParameter()
        {
            // A null native pointer makes the method return without writing and without raising
            // anything.
            if (m_pSamplePara == null)
            {
                return;
            }
            // Sends the type, two costs and two field names only; the population variance and
            // cost-unknown flag written by function B are not part of this function.
            Module1.SetSampleFunctionType(m_pSamplePara, m_FunctionType);
            Module1.SetTotalCost(m_pSamplePara, m_dTotalCost);
            Module1.SetInitialCost(m_pSamplePara, m_dInitalCost);
            Module1.SetLayeredCostFieldName(m_pSamplePara, m_strLayeredCostFieldName);
            Module1.SetLayeredVarianceFieldName(m_pSamplePara, m_strLayeredVarianceFieldName);
        }
    }
}
