// Stand-in for the engine's SuperMap.Realspace.GlobalImage: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class GlobalImage
    {
        public int ExcavationRegionCount { get; set; }
        public void ClearExcavationRegions() { }
        public int IndexOfExcavationRegion(string p0) { return default; }
        public int Transparency { get; set; }
    }
}
