// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.PCACellularAutomata that no file holds: the release of the principal component automaton's native
// object. Nothing native is ever allocated here, so releasing only forgets the pointer.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class PCACellularAutomata
    {
        private unsafe void ReleaseNative()
        {
            m_pPCACA = null;
        }
    }
}
