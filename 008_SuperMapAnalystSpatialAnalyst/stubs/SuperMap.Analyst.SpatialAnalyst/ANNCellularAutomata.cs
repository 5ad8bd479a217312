// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.ANNCellularAutomata that no file holds: the release of the artificial neural network automaton's native
// object. Nothing native is ever allocated here, so releasing only forgets the pointer.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class ANNCellularAutomata
    {
        private unsafe void awhb()
        {
            m_pANNCA = null;
        }
    }
}
