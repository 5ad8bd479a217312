// Stands in for the engine's isoline extraction parameters (SuperMap.Analyst.SpatialAnalyst.SurfaceExtractParameter): the values set are read back.
namespace SuperMap.Analyst.SpatialAnalyst
{
    public class SurfaceExtractParameter
    {
        public double DatumValue { get; set; }

        public double Interval { get; set; }

        public double[] ExpectedZValues { get; set; }

        public double ResampleTolerance { get; set; }

        public SmoothMethod SmoothMethod { get; set; }

        public int Smoothness { get; set; }
    }
}
