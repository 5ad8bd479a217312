// Stand-in for SuperMap.Realspace.SpatialAnalyst.BarrierPoint3D, which part 058's visibility results hold and the part does not: where a sight line meets an obstacle.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public class BarrierPoint3D
    {
        private readonly Point3D m_intersectionPoint;

        internal BarrierPoint3D(Point3D intersectionPoint)
        {
            m_intersectionPoint = intersectionPoint;
        }

        public Point3D IntersectionPoint
        {
            get { return m_intersectionPoint; }
        }
    }
}
