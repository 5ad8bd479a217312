// Stand-in for the half of the engine's SuperMap.Plot.SymbolInfo that the part does not hold: the release of its native symbol information.
namespace SuperMap.Plot
{
    public partial class SymbolInfo
    {
        // Nothing native is allocated here: letting go of the pointer is the whole release.
        private unsafe void UnManageResource()
        {
            m_ugSymbolInfo = null;
        }
    }
}
