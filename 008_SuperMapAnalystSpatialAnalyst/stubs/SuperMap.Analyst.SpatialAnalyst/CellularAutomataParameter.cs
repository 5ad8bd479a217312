// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.CellularAutomataParameter that no file holds: the check that
// the principal component automaton runs on its nested parameter. It refuses, with the ObjectDisposedException that the
// automata's own checks use, a missing parameter or cell grid, frequencies or iterations below one, and a missing output
// target when the interim states are saved.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public partial class CellularAutomataParameter
    {
        internal static void CheckParameter(CellularAutomataParameter para)
        {
            if (para == null || para.m_CellGrid == null)
            {
                throw new ObjectDisposedException(para == null ? "CellularAutomataParameter" : "CellularAutomataParameter.CellGrid", RS.GetString(RS.ArgumentIsNull));
            }
            if (para.m_nSaveFrequency <= 0 || para.m_nFlushFrequency <= 0 || para.m_nIterations <= 0)
            {
                throw new ObjectDisposedException("CellularAutomataParameter", RS.GetString(RS.MustGreaterThanZero));
            }
            if (para.m_bSave && (para.m_OutputDataSource == null || string.IsNullOrEmpty(para.m_strOutputDatasetName)))
            {
                throw new ObjectDisposedException("CellularAutomataParameter.OutputDataSource", RS.GetString(RS.ArgumentIsNull));
            }
        }
    }
}
