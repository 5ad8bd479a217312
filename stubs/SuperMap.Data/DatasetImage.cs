// Stand-in for the engine's SuperMap.Data.DatasetImage: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImage : Dataset
    {
        public int BandCount { get; set; }
        public bool BuildPyramid() { return false; }
        public bool RemovePyramid() { return false; }
        public GeoRegion ClipRegion { get; set; }
        public bool UpdatePyramid(Rectangle2D bounds) { return false; }
        public int Width { get; set; }
        public int Height { get; set; }
        // Band values live in the engine: the stand-in keeps no no-data value.
        public void SetNoData(double value, int band) { }
    }
}
