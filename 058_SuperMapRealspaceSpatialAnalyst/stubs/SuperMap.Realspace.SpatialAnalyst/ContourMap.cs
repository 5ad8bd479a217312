// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.ContourMap that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class ContourMap
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe ContourMap(Scene scene)
        {
            m_scene = scene;
            m_pUGContourMap = (UGC.UGContourMap*)NativeZero.New();
        }
        private unsafe void DisposeObjects()
        {
            NativeZero.Free(m_pUGContourMap);
            m_pUGContourMap = null;
            m_scene = null;
        }
    }
}
