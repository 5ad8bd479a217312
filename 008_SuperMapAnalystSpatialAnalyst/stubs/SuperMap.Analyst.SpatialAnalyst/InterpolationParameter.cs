// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.InterpolationParameter that no file holds: its constructors,
// Bounds, ExpectedCount and SearchRadius. The constructors make the stand-in's options block (GeoCore.UGGridOptions), which
// keeps what the parameter writes; Bounds, ExpectedCount and SearchRadius are kept here, and all throw
// ObjectDisposedException once the options are released.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public abstract partial class InterpolationParameter
    {
        private Rectangle2D m_bounds;
        private int m_expectedCount;
        private double m_searchRadius;

        internal unsafe InterpolationParameter(double resolution, SearchMode searchMode, double searchRadius, int expectedCount)
            : this(resolution)
        {
            m_searchMode = searchMode;
            m_searchRadius = searchRadius;
            m_expectedCount = expectedCount;
        }

        internal unsafe InterpolationParameter(double resolution)
            : this()
        {
            Resolution = resolution;
        }

        internal unsafe InterpolationParameter()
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

        public unsafe int ExpectedCount
        {
            get
            {
                CheckOptions();
                return m_expectedCount;
            }
            set
            {
                CheckOptions();
                m_expectedCount = value;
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
                throw new ObjectDisposedException("InterpolationParameter", RS.GetString(RS.HasDisposed));
            }
        }
    }
}
