// Stand-in for the engine's SuperMap.Data.Datasets: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasets
    {
        public Dataset this[int index] { get { return null; } }
        public Dataset this[string name] { get { return null; } }
        public string GetAvailableDatasetName(string p0) { return default; }
        public global::SuperMap.Data.DatasetVector Create(global::SuperMap.Data.DatasetVectorInfo p0) { return default; }
        public bool Delete(string p0) { return default; }
    }
}
