// Stand-in for the engine's SuperMap.Data.DatasetGrid: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGrid : Dataset
    {
        public PixelFormat PixelFormat { get; set; }
        public double MinValue { get; set; }
    }
}
