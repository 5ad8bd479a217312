// Stands in for the engine's extremum result (SuperMap.Analyst.SpatialAnalyst.ExtremumInfo): the extreme values and where they lie.
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class ExtremumInfo
    {
        public double MaxValue { get; set; }

        public double MinValue { get; set; }

        public Point2Ds MaxPoints { get; set; } = new Point2Ds();

        public Point2Ds MinPoints { get; set; } = new Point2Ds();
    }
}
