/*
 * Adds one tunable value, the spatial autocorrelation coefficient, to the base sampling
 * parameters, storing it in a field inherited from SamplingParameter.
 */
namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// SamplingParameter子类，空间简单随机抽样所使用的参数。 
    /// </summary>
    public class SpatialSimpleRandomSamplingParameter:SamplingParameter
    {
        /// <summary>
        /// 默认的构造函数，构造出来的抽样参数将设置为默认的参数
        /// </summary>
        public SpatialSimpleRandomSamplingParameter()
        {
        }

        /// <summary>
        /// 获取或设置空间自相关系数。
        /// </summary>
        public double SpatialAutocorrelationCoefficient
        {
            get
            {
                // Reads and writes the inherited m_dSpatialRelation directly, without any range
                // check.
                return m_dSpatialRelation;
            }
            set
            {
                m_dSpatialRelation = value;
            }
        }
    }
}
