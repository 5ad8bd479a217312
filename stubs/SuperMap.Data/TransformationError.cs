// Stand-in for the engine's SuperMap.Data.TransformationError: the residuals of a transformation's control points, values kept as set.
namespace SuperMap.Data
{
    public class TransformationError
    {
        public double[] ResidualX { get; set; }
        public double[] ResidualY { get; set; }
        public double[] RMS { get; set; }
        public double TotalRMS { get; set; }
    }
}
