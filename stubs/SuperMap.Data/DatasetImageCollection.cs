// Stand-in for the engine's SuperMap.Data.DatasetImageCollection: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetImageCollection : Dataset
    {
        public bool Remove(string p0) { return default; }
        public bool BuildPyramid() { return false; }
        public bool RemovePyramid() { return false; }
        public DatasetImage GetDataset(string alias) { return null; }
    }
}
