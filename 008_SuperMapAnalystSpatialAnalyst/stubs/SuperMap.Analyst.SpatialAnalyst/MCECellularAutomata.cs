// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.MCECellularAutomata that no file holds: the release of the multi-criteria automaton's native
// object. Nothing native is ever allocated here, so releasing only forgets the pointer.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class MCECellularAutomata
    {
        private unsafe void ReleaseNative()
        {
            m_pMCECA = null;
        }
    }
}
