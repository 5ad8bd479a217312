// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.GridHistogram that no file holds: the release of the grid histogram's native
// object. Nothing native is ever allocated here, so releasing only forgets the pointer.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class GridHistogram
    {
        private unsafe void ayrd()
        {
            m_pHistogram = null;
        }
    }
}
