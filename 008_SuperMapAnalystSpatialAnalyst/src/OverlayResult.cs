/*
 * Records one piece produced by an overlay: its geometry plus two integer indexes tied to the
 * source and target inputs. Code in the assembly supplies all three to the constructor. The public
 * properties only read them, so the object stays as it was built.
 */
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${ZH-CN_TYPE_OVERLAYRESULT_Title}</para>
    /// </summary>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.OverlayResult"/>
    public class OverlayResult
    {
        private Geometry m_Geometry;
        private int m_SourceIndex;
        private int m_TargetIndex;
        /// <summary>
        /// No check is made on the geometry or the indexes; a null geometry or any int index is
        /// stored as given.
        /// </summary>
        internal OverlayResult(Geometry geometry, int nSourceIndex, int nTargetIndex)
        {
            m_Geometry = geometry;
            m_SourceIndex = nSourceIndex;
            m_TargetIndex = nTargetIndex;
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_geometry}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_geometry_value}</value>
        public Geometry Geometry
        {
            get
            {
                return m_Geometry;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_SouriceIndex}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_SouriceIndex_value}</value>
        public int SourceIndex
        {
            get
            {
                return m_SourceIndex;
            }
        }

        /// <summary>
        /// <para>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_TargetIndex}</para>
        /// </summary>
        /// <value>${ZH-CN_TYPE_OVERLAYRESULT_OVERLAYRESULT_TargetIndex_value}</value>
        public int TargetIndex
        {
            get
            {
                return m_TargetIndex;
            }
        }

    }
}
