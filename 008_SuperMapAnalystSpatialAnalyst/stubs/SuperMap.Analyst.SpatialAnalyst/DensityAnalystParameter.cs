// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.DensityAnalystParameter that no file holds: Bounds and
// SearchRadius. The native grid options are never created without the native engine, so, as the code has it, the
// instance reads as released and these throw ObjectDisposedException.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class DensityAnalystParameter
    {
        private Rectangle2D m_bounds;
        private double m_searchRadius;

        public unsafe Rectangle2D Bounds
        {
            get
            {
                CheckOptions();
                return m_bounds;
            }
            set
            {
                CheckOptions();
                m_bounds = value;
            }
        }

        public unsafe double SearchRadius
        {
            get
            {
                CheckOptions();
                return m_searchRadius;
            }
            set
            {
                CheckOptions();
                m_searchRadius = value;
            }
        }

        private unsafe void CheckOptions()
        {
            if (m_pUGGridOptions == null)
            {
                throw new ObjectDisposedException("DensityAnalystParameter", RS.GetString(RS.HasDisposed));
            }
        }
    }
}
