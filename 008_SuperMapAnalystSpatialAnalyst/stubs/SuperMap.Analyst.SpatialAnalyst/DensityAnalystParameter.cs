// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.DensityAnalystParameter that no file holds: its constructor,
// Bounds and SearchRadius. The constructor makes the stand-in's options block (GeoCore.UGGridOptions), which keeps the
// resolution; Bounds and SearchRadius are kept here, and throw ObjectDisposedException once the options are released.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class DensityAnalystParameter
    {
        private Rectangle2D m_bounds;
        private double m_searchRadius;

        public unsafe DensityAnalystParameter()
        {
            m_pUGGridOptions = GeoCore.UGGridOptions.New();
        }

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
