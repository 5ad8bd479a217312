// Stands in for SourceGrid.RangeRegionChangedEventArgs (grid library not available): what a selection change added and removed.
using System;

namespace SourceGrid
{
    internal class RangeRegionChangedEventArgs : EventArgs
    {
        private readonly RangeRegion m_added;
        private readonly RangeRegion m_removed;

        public RangeRegionChangedEventArgs(RangeRegion added, RangeRegion removed)
        {
            m_added = added;
            m_removed = removed;
        }

        public RangeRegion AddedRange { get { return m_added; } }
        public RangeRegion RemovedRange { get { return m_removed; } }
    }
}
