// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.InterpolationParameter that no file holds: its constructors,
// Bounds, ExpectedCount and SearchRadius. The constructors would create the native grid options; with no
// native engine none is created, so, as the code has it, the instance reads as released and every member that needs the
// options throws ObjectDisposedException.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public abstract partial class InterpolationParameter
    {
        private Rectangle2D m_bounds;
        private int m_expectedCount;
        private double m_searchRadius;

        internal InterpolationParameter(double resolution, SearchMode searchMode, double searchRadius, int expectedCount)
        {
            m_searchMode = searchMode;
            m_searchRadius = searchRadius;
            m_expectedCount = expectedCount;
        }

        internal InterpolationParameter(double resolution)
        {
        }

        internal InterpolationParameter()
        {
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
