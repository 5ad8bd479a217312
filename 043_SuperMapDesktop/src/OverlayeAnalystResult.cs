/*
 * Holds the outcome of an overlay analysis: a success flag and the resulting vector dataset. Both
 * values are set once in the constructor and exposed only through read-only properties.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
namespace SuperMap.Desktop
{   
    /// <summary>
    /// 叠加分析结果参数
    /// </summary>
    internal class OverlayeAnalystResult
    {
        /// <summary>
        /// 覆盖分析是否成功
        /// </summary>
        private bool m_result;
        private DatasetVector m_dataset;

        public OverlayeAnalystResult(bool result, DatasetVector dataset)
        {
            m_result = result;
            m_dataset = dataset;
        }

        /// <summary>
        /// 判断叠加分析是否成功
        /// </summary>
        public bool Result
        {
            get
            {
                return m_result;
            }
        }

        /// <summary>
        /// 叠加分析的结果数据集
        /// </summary>
        public  DatasetVector Dataset
        {
            get
            {
                return m_dataset;
            }
        }
    }
}
