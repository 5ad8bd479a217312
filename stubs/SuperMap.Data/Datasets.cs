// Stand-in for the engine's SuperMap.Data.Datasets: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasets : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<Dataset> m_datasets = new System.Collections.Generic.List<Dataset>();
        public Dataset this[int index] { get { return m_datasets[index]; } }
        public Dataset this[string name] { get { return m_datasets.Find(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)); } }
        public int Count { get { return m_datasets.Count; } }
        public System.Collections.IEnumerator GetEnumerator() { return m_datasets.GetEnumerator(); }
        public string GetAvailableDatasetName(string p0) { return default; }
        public global::SuperMap.Data.DatasetVector Create(global::SuperMap.Data.DatasetVectorInfo p0) { return default; }
        public bool Delete(string p0) { return default; }
    }
}
