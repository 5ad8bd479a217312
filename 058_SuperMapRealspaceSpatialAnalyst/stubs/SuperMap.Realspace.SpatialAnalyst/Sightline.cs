// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.Sightline that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Sightline
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe Sightline(Scene scene)
        {
            m_scene = scene;
            m_pUGSightline = (UGC.UGSightline*)NativeZero.New();
        }
        private unsafe void DisposeUGCObject()
        {
            NativeZero.Free(m_pUGSightline);
            m_pUGSightline = null;
            m_scene = null;
        }
    }
}
