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
        private readonly System.Collections.Generic.List<CollectionItemInfo> m_items = new System.Collections.Generic.List<CollectionItemInfo>();
        private readonly System.Collections.Generic.Dictionary<int, double> m_noData = new System.Collections.Generic.Dictionary<int, double>();
        public int Count { get { return m_items.Count; } }
        public int BandCount { get; set; }
        public PixelFormat PixelFormat { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public bool HasPyramid { get; set; }
        public CollectionItemInfo[] GetItemInfos() { return m_items.ToArray(); }
        // Reading the image files needs the engine: every file added is reported back as an error.
        public void Add(System.Collections.Generic.Dictionary<string, string> items) { m_errors.Clear(); foreach (var item in items) { m_errors.Add(new CollectionItemInfo { Name = item.Key, Path = item.Value, Alias = item.Key, IsFileType = true, Order = -1 }); } }
        private readonly System.Collections.Generic.List<CollectionItemInfo> m_errors = new System.Collections.Generic.List<CollectionItemInfo>();
        public CollectionItemInfo[] GetErrorInfos() { return m_errors.ToArray(); }
        public bool ChangeOrder(string alias, int order) { CollectionItemInfo item = m_items.Find(i => i.Alias == alias); if (item == null) return false; m_items.Remove(item); m_items.Insert(Math.Min(Math.Max(order, 0), m_items.Count), item); for (int i = 0; i < m_items.Count; i++) m_items[i].Order = i; return true; }
        public bool Rename(string alias, string newAlias) { CollectionItemInfo item = m_items.Find(i => i.Alias == alias); if (item == null || m_items.Exists(i => i.Alias == newAlias)) return false; item.Alias = newAlias; return true; }
        public string GetAvailableAliasName(string alias) { string name = alias; for (int n = 1; m_items.Exists(i => i.Alias == name); n++) { name = alias + "_" + n; } return name; }
        public double GetNoData(int band) { double value; return m_noData.TryGetValue(band, out value) ? value : 0; }
        public void SetNoData(double value, int band) { m_noData[band] = value; }
        // Pyramids and synchronising with the files need the engine: the stand-in fails them.
        public bool Synchronize() { return false; }
    }
}
