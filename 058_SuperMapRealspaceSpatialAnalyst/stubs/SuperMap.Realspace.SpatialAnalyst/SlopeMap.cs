// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.SlopeMap that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class SlopeMap
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe SlopeMap(Scene scene)
        {
            m_scene = scene;
            m_pUGSlopeMap = (UGC.UGSlopeMap*)NativeZero.New();
        }
    }
}
