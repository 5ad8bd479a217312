// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.CollisionAnalysis that part 058 uses and does not hold: plain, no native side behind it.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class CollisionAnalysis
    {
        private unsafe void DisposeObjects()
        {
            NativeZero.Free(m_pUGCollisionAnalysis);
            m_pUGCollisionAnalysis = null;
            m_scene = null;
        }
    }
}
