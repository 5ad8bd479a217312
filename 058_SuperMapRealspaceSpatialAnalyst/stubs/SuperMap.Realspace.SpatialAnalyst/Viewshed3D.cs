// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.Viewshed3D that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Viewshed3D
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe Viewshed3D(Scene scene)
        {
            m_scene = scene;
            m_pUGViewShed3D = (UGC.UGViewShed3D*)NativeZero.New();
        }
        private unsafe void DisposeImp()
        {
            NativeZero.Free(m_pUGViewShed3D);
            m_pUGViewShed3D = null;
            m_scene = null;
        }
    }
}
