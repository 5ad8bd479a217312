/*
 * Holds one distance result: a source geometry ID, a distance, and the IDs of the reference
 * geometries that go with it. Only code in the same assembly can build or fill it, through the
 * internal constructor and internal setters. Outside callers can only read it.
 */
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_COMPUTEDISTANCERESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.ComputeDistanceResult"/>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.ComputeDistanceAnalyst"/>
    public class ComputeDistanceResult
    {
        private int m_nSourceGeometryID;
        private double m_dDistance;
        private int[] m_referenceGeometryIDs;

        /// <summary>
        /// A result whose setters are never called reads -1 for the source ID, -1 for the distance
        /// and null for the reference IDs.
        /// </summary>
        internal ComputeDistanceResult()
        {
            m_nSourceGeometryID = -1;
            m_dDistance = -1;
            m_referenceGeometryIDs = null;

        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_SOURCEGEOMETRYID_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_SOURCEGEOMETRYID_PROPERTY_VALUE}</value>
        public int SourceGeometryID
        {
            get
            {
                return m_nSourceGeometryID;
            }
            internal set
            {
                m_nSourceGeometryID = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_DISTANCE_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_DISTANCE_PROPERTY_VALUE}</value>
        public double Distance
        {
            get
            {
                return m_dDistance;
            }
            internal set
            {
                m_dDistance = value;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_REFERENCEGEOMETRYIDS_PROPERTY}</para>
        /// </summary>
        /// <value>${ZH-CN_COMMON_COMPUTEDISTANCERESULT_REFERENCEGEOMETRYIDS_PROPERTY_VALUE}</value>
        public int[] ReferenceGeometryIDs
        {

            get
            {
                return m_referenceGeometryIDs;
            }
            internal set
            {
                // A null value clears the stored IDs instead of throwing.
                if (value == null)
                {
                    m_referenceGeometryIDs = null;
                }
                else
                {
                    // The setter copies the array element by element, so later changes to the
                    // caller's array do not reach this object. For example, after setting {3, 7}
                    // and then writing 9 into the caller's first element, ReferenceGeometryIDs
                    // still reads {3, 7}. The getter, by contrast, hands out the stored array
                    // itself, so writes to the returned array do change this object.
                    m_referenceGeometryIDs = new int[value.Length];
                    for (int i = 0; i < value.Length; i++)
                    {
                        m_referenceGeometryIDs[i] = value[i];
                    }
                }

            }
        }
    }
}
