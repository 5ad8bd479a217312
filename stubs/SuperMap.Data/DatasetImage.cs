// Stand-in for the engine's SuperMap.Data.DatasetImage: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImage : Dataset
    {
        public int BandCount { get; set; }
    }
}
