/*
 * Pairs one contour line geometry with the value it was traced for. Both are set once, by code in
 * the assembly, through the constructor, and are read-only afterwards.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_ISOLINERESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.IsoLineResult"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.IsoLineAnalyst"/>
    public class IsoLineResult
    {
        private double m_Value;
        private GeoLine m_geoLine;
        /// <summary>
        /// The geometry comes first and the value second, which is the reverse of IsoRegionResult,
        /// where the Z values precede the region.
        /// </summary>
        internal IsoLineResult(GeoLine geoLine, double dValue)
        {
            m_Value = dValue;
            m_geoLine = geoLine;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_ISOLINERESULT_ISOLINERESULT_value}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_ISOLINERESULT_ISOLINERESULT_value_value}</value>
        public double Value
        {
            get
            {
                return m_Value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_ISOLINERESULT_ISOLINERESULT_isoline}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_ISOLINERESULT_ISOLINERESULT_isoline_value}</value>
        public GeoLine IsoLine
        {
            get
            {
                return m_geoLine;
            }
        }
    }
}
