// Stands in for the engine's rectangular neighbourhood (SuperMap.Analyst.SpatialAnalyst.NeighbourStatisticsRectangleParameter): the values set are read back.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public class NeighbourStatisticsRectangleParameter : NeighbourStatisticsParameter
    {
        public override NeighbourShapeType ShapeType
        {
            get { return NeighbourShapeType.Rectangle; }
        }

        public double Width { get; set; }

        public double Height { get; set; }
    }
}
