// Stands in for the engine's buffer parameters (SuperMap.Analyst.SpatialAnalyst.BufferAnalystParameter): the values set are read back.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public class BufferAnalystParameter
    {
        public BufferEndType EndType { get; set; }

        public object LeftDistance { get; set; }

        public object RightDistance { get; set; }

        public BufferRadiusUnit RadiusUnit { get; set; }

        public int SemicircleLineSegment { get; set; } = 100;
    }
}
