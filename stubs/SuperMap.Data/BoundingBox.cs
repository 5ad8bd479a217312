// Stand-in for the engine's SuperMap.Data.BoundingBox: plain, only the members that callers use.

namespace SuperMap.Data
{
    public class BoundingBox
    {
        public Point3D Lower { get; set; }
        public Point3D Upper { get; set; }
    }
}
