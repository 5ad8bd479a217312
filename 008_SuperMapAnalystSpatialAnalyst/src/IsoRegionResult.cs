/*
 * Pairs one contour region geometry with the upper and lower Z values that bound it. Code in the
 * assembly supplies all three through the constructor. The public properties only read them back,
 * so the object does not change after it is built.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_ISOREGIONRESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.IsoRegionResult"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.IsoRegionAnalyst"/>
    public class IsoRegionResult
    {
        private double m_MaxZ;
        private double m_MinZ;
        private GeoRegion m_geoRegion;
        /// <summary>
        /// Arguments come in the order maximum, minimum, region. The constructor does not check
        /// that dMaxZ is at least dMinZ, so swapped arguments are stored exactly as given.
        /// </summary>
        internal IsoRegionResult(double dMaxZ, double dMinZ, GeoRegion geoRegion)
        {
            m_MaxZ = dMaxZ;
            m_MinZ = dMinZ;
            m_geoRegion = geoRegion;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_maxz}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_maxz_value}</value>
        public double MaxZ
        {
            get
            {
                return m_MaxZ;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_minz}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_minz_value}</value>
        public double MinZ
        {
            get
            {
                return m_MinZ;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_isoregion}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_ISOREGIONRESULT_ISOREGIONRESULT_isoregion_value}</value>
        public GeoRegion IsoRegion
        {
            get
            {
                return m_geoRegion;
            }
        }

    }
}
