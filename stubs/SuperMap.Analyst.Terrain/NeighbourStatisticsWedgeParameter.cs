// Stands in for the engine's wedge neighbourhood (SuperMap.Analyst.SpatialAnalyst.NeighbourStatisticsWedgeParameter): the values set are read back.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public class NeighbourStatisticsWedgeParameter : NeighbourStatisticsParameter
    {
        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Wedge; }
        }

        public double Radius { get; set; }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }
    }
}
