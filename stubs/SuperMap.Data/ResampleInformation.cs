// Stand-in for the engine's SuperMap.Data.ResampleInformation: the settings of a vector resample, kept as set.
namespace SuperMap.Data
{
    public class ResampleInformation
    {
        public ResampleType ResampleType { get; set; }
        public double Tolerance { get; set; }
        public double VertexInterval { get; set; }
        public bool IsTopologyPreprocess { get; set; }
        public double Angle { get; set; }
    }
}
