/*
 * Read-only pair holding the outcome of a zonal statistics run, a result grid and a result table.
 * Both are set once by the internal constructor and returned unchanged by their getters.
 */
using SuperMap.Data;
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    ///  <para>分区统计结果类，用来描述栅格分区统计分析的结果</para>
    /// </summary>
    public class ZonalStatisticsAnalystResult
    {
        #region 字段
        private DatasetGrid m_ResultDatasetGrid;
        private DatasetVector m_ResultTable;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only this assembly can build a result; both references are stored as passed, with no
        /// null checks.
        /// </summary>
        internal ZonalStatisticsAnalystResult(DatasetGrid zonalStatisticDataset, DatasetVector zonalStatisticTable)
        {
            m_ResultDatasetGrid = zonalStatisticDataset;
            m_ResultTable = zonalStatisticTable;
        }
        #endregion

        #region 属性
        /// <summary>
        /// <para>栅格分区统计分析值数据集属性，反映当前领域性栅格对象的分析值</para>
        /// </summary>
        public DatasetGrid ResultDatasetGrid
        {
            get
            {
                return m_ResultDatasetGrid;
            }
        }
        /// <summary>
        /// <para>统计结果数据集属性</para>
        /// </summary>
        public DatasetVector ResultTable
        {
            get
            {
                return m_ResultTable;
            }
        }
        #endregion
    }
}
