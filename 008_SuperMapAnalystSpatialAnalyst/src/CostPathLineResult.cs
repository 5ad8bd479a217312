/*
 * Immutable pair of a path-line dataset and its cost. It can only be created inside the assembly
 * through the internal constructor, and it is marked obsolete and hidden from editor browsing.
 */
using System;
using System.ComponentModel;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 最小耗费量路径计算结果类
    /// </summary>
    [Obsolete]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class CostPathLineResult
    {
        private SuperMap.Data.DatasetVector m_costLine;
        private double m_cost;

        /// <summary>
        /// 最小耗费量路径计算结果类
        /// </summary>
        internal CostPathLineResult(SuperMap.Data.DatasetVector costLine, double dCost)
        {
            // Both values are stored unchecked, so a null dataset passed in is returned as null by
            // CostPathLineDataset.
            m_costLine = costLine;
            m_cost = dCost;
        }

        /// <summary>
        /// 最小耗费路径线数据集
        /// </summary>
        public SuperMap.Data.DatasetVector CostPathLineDataset
        {
            get { return m_costLine; }
        }

        /// <summary>
        /// 计算最优路径线的耗费值
        /// </summary>
        public double Cost
        {
            get { return m_cost; }
        }
    }
}
