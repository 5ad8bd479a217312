/*
 * Carries the two datasets a region grouping produces, a grid and a vector table, as one read-only
 * pair. Code in the assembly sets both through the constructor, and the properties return the same
 * dataset objects without checking for null.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_REGIONGROUPRESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.RegionGroupResult"/>
    public class RegionGroupResult
    {
        private DatasetGrid m_Grid;
        private DatasetVector m_Table;
        /// <summary>
        /// Either argument may be null; each is stored as given.
        /// </summary>
        internal RegionGroupResult(DatasetGrid resultGrid, DatasetVector resultTable)
        {
            m_Grid = resultGrid;
            m_Table = resultTable;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_REGIONGROUPRESULT_REGIONGROUPRESULT_resultgrid}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_REGIONGROUPRESULT_REGIONGROUPRESULT_resultgrid_value}</value>
        public DatasetGrid ResultGrid
        {
            get
            {
                return m_Grid;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_REGIONGROUPRESULT_REGIONGROUPRESULT_resulttable}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_REGIONGROUPRESULT_REGIONGROUPRESULT_resulttable_value}</value>
        public DatasetVector ResultTable
        {
            get
            {
                return m_Table;
            }
        }
    }
}
