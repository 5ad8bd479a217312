// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.ShadowVisibilityQuery that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class ShadowVisibilityQuery
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe ShadowVisibilityQuery(Scene scene)
        {
            m_scene = scene;
            m_pUGShadowQueryPoints = (UGC.UGShadowQueryPoints*)NativeZero.New();
        }
        private unsafe void DisposeUGCObject()
        {
            NativeZero.Free(m_pUGShadowQueryPoints);
            m_pUGShadowQueryPoints = null;
            m_scene = null;
        }
    }
}
