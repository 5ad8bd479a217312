/*
 * Read-only holder for four output grids, one each for total, direct and diffuse radiation and one
 * for duration. The internal constructor stores the grids it is given exactly as passed, with no
 * null checks, so any of them can be null. The four getters return those same references, and
 * there are no setters, so the set of grids cannot change after construction.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_CLASS_SOLARRADIATIONRESULT_DESCRIPTION
    /// </para>
    /// </summary>
    public class SolarRadiationResult
    {
        #region 字段
        private SuperMap.Data.DatasetGrid m_TotalDatasetGrid;
        private SuperMap.Data.DatasetGrid m_DirectDatasetGrid;
        private SuperMap.Data.DatasetGrid m_DiffuseDatasetGrid;
        private SuperMap.Data.DatasetGrid m_DurationDatasetGrid;
        #endregion

        #region 构造函数
        /// <summary>
        /// Only code in this assembly can build a result; the argument order is total, direct,
        /// diffuse, duration, and swapping two arguments would silently swap the grids the
        /// properties report.
        /// </summary>
        internal SolarRadiationResult(SuperMap.Data.DatasetGrid totalDatasetGrid, SuperMap.Data.DatasetGrid directDatasetGrid, SuperMap.Data.DatasetGrid diffuseDatasetGrid, SuperMap.Data.DatasetGrid durationDatasetGrid)
        {
            m_TotalDatasetGrid = totalDatasetGrid;
            m_DirectDatasetGrid = directDatasetGrid;
            m_DiffuseDatasetGrid = diffuseDatasetGrid;
            m_DurationDatasetGrid = durationDatasetGrid;
        } 
        #endregion

        #region 属性

        /// <summary>
        /// <para>
        /// DOC_PROPERTY_SOLARRADIATIONRESULT_TOTALRADIATION_DESCRIPTION
        /// </para>
        /// </summary>
        public SuperMap.Data.DatasetGrid TotalDatasetGrid
        {
            get
            {
                return m_TotalDatasetGrid;
            }
        }

        /// <summary>
        /// <para>
        /// DOC_PROPERTY_SOLARRADIATIONRESULT_DIRECTRADITION_DESCRIPTION
        /// </para>
        /// </summary>
        public SuperMap.Data.DatasetGrid DirectDatasetGrid
        {
            get
            {
                return m_DirectDatasetGrid;
            }
        }

        /// <summary>
        /// <para>
        /// DOC_PROPERTY_SOLARRADIATIONRESULT_DIFFUSERADITION_DESCRIPTION
        /// </para>
        /// </summary>
        public SuperMap.Data.DatasetGrid DiffuseDatasetGrid
        {
            get
            {
                return m_DiffuseDatasetGrid;
            }
        }

        /// <summary>
        /// <para>
        /// DOC_PROPERTY_SOLARRADIATIONRESULT_DURATIONRADITION_DESCRIPTION
        /// </para>
        /// </summary>
        public SuperMap.Data.DatasetGrid DurationDatasetGrid
        {
            get
            {
                return m_DurationDatasetGrid;
            }
        }
        #endregion
    }
}
