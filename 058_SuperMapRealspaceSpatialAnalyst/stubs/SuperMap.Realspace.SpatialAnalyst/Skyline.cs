// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.Skyline that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Skyline
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe Skyline(Scene scene)
        {
            m_scene = scene;
            m_pUGSkyline = (UGC.UGSkyline*)NativeZero.New();
        }
        private unsafe void DisposeUGCObject()
        {
            NativeZero.Free(m_pUGSkyline);
            m_pUGSkyline = null;
            m_scene = null;
        }
    }
}
