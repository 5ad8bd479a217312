// Stand-in for the engine's SuperMap.Data.PrjParameter: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class PrjParameter
    {
        public double CentralMeridian { get; set; }
        public double CentralParallel { get; set; }
        public double StandardParallel1 { get; set; }
        public double StandardParallel2 { get; set; }
        public double FalseEasting { get; set; }
        public double FalseNorthing { get; set; }
        public double ScaleFactor { get; set; }
        public double Azimuth { get; set; }
        public double FirstPointLongitude { get; set; }
        public double SecondPointLongitude { get; set; }
    }
}
