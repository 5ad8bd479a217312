// Stand-in for the engine's SuperMap.Data.DatasetGroup: plain, only the members that callers use.
using System;
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class DatasetGroup
    {
        internal IntPtr ugcHandle { get; set; }
        private readonly List<Dataset> m_datasets = new List<Dataset>();
        public string Name { get; set; }
        public Datasource Datasource { get; set; }
        public int Count { get { return m_datasets.Count; } }
        public Dataset this[int index] { get { return m_datasets[index]; } }
        public global::SuperMap.Data.DatasetGroups ChildGroups { get; set; }
        public int IndexOf(string p0) { return default; }
        public DatasetGroup Parent { get; set; }
    }
}
