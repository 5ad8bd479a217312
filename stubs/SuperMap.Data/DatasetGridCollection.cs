// Stand-in for the engine's SuperMap.Data.DatasetGridCollection: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGridCollection : Dataset
    {
        public bool Remove(string p0) { return default; }
        public GeoRegion ClipRegion { get; set; }
    }
}
