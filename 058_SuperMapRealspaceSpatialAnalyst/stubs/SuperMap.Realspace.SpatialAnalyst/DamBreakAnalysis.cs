// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.DamBreakAnalysis that part 058 uses and does not hold: plain, no native side behind it.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class DamBreakAnalysis
    {
        private unsafe void DisposeObjects()
        {
            NativeZero.Free(m_pUGDamAnalysis);
            m_pUGDamAnalysis = null;
            m_scene = null;
        }
    }
}
