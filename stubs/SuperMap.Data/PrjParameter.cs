// Stand-in for the engine's SuperMap.Data.PrjParameter: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class PrjParameter
    {
        public object CentralMeridian { get; set; }
        public object CentralParallel { get; set; }
        public object StandardParallel1 { get; set; }
        public object StandardParallel2 { get; set; }
        public object FalseEasting { get; set; }
        public object FalseNorthing { get; set; }
        public object ScaleFactor { get; set; }
        public object Azimuth { get; set; }
        public object FirstPointLongitude { get; set; }
        public object SecondPointLongitude { get; set; }
    }
}
