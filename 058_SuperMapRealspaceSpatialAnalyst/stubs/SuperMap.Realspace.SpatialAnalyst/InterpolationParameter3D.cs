// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.InterpolationParameter3D that part 058 uses and does not hold: plain, its native options are an empty block; the search radius, expected count and bounds are kept here.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public abstract partial class InterpolationParameter3D
    {
        private double m_searchRadius;
        private int m_expectedCount;
        private Rectangle2D m_bounds;

        private protected unsafe InterpolationParameter3D()
        {
            m_pUGGridOptions = (UGC.UGGridOptions*)NativeZero.New();
        }

        private protected InterpolationParameter3D(double resolution, SearchMode searchMode, double searchRadius, int expectedCount)
            : this()
        {
            Resolution = resolution;
            SearchMode = searchMode;
            SearchRadius = searchRadius;
            ExpectedCount = expectedCount;
        }

        public unsafe double SearchRadius
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                return m_searchRadius;
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                m_searchRadius = value;
            }
        }

        public unsafe int ExpectedCount
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                return m_expectedCount;
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                m_expectedCount = value;
            }
        }

        public unsafe Rectangle2D Bounds
        {
            get
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                return m_bounds;
            }
            set
            {
                if (m_pUGGridOptions == null)
                {
                    throw new ObjectDisposedException("InterpolationParameter3D", RS.GetString(RS.HasDisposed));
                }
                m_bounds = value;
            }
        }
    }
}
