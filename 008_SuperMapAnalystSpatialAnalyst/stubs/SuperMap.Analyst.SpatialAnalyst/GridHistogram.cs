// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.GridHistogram that no file holds: the release of the grid histogram's native
// object and the counts per group. Nothing native is ever allocated here, so releasing only forgets the pointer and there are no counts.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class GridHistogram
    {
        private unsafe void ayrd()
        {
            m_pHistogram = null;
        }

        // The counts per group are read from the native histogram: none here.
        public int[] GetFrequencies()
        {
            return new int[0];
        }
    }
}
