// Stand-in for the engine's SuperMap.Data.DatasetGridCollection: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGridCollection : Dataset
    {
        public bool Remove(string p0) { return default; }
        public bool BuildPyramid() { return false; }
        public bool RemovePyramid() { return false; }
        // The collection holds no sub-datasets without the engine.
        public DatasetGrid GetDataset(string alias) { return null; }
        public GeoRegion ClipRegion { get; set; }
        public bool HasPyramid { get; set; }
    }
}
