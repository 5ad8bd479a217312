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

        // The area the slope map covers, kept as set (part 043's slope analysis). No native analysis: nothing is built or
        // cleared, and a point's slope and direction read 0.
        public Rectangle2D CoverageArea { get; set; }
        public bool Build() { return false; }
        public void Clear() { }
        public double GetSlopeValue(Point3D point) { return 0; }
        public double GetSlopeDirectionValue(Point3D point) { return 0; }
    }
}
