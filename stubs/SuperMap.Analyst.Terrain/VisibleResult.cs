// Stands in for the engine's two-point visibility result (SuperMap.Analyst.SpatialAnalyst.VisibleResult).
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class VisibleResult
    {
        public bool Visible { get; set; }

        public Point3D BarrierPoint { get; set; }

        public double BarrierAlterHeight { get; set; }

        public int FromPointIndex { get; set; }

        public int ToPointIndex { get; set; }
    }
}
