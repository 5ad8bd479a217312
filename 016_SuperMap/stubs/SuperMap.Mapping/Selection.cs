// Stand-in for the engine's SuperMap.Mapping.Selection: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class Selection
    {
        public global::SuperMap.Data.Dataset Dataset { get; set; }
        internal void ClearHandle() { }
        public int Count { get; set; }
        internal object ugcHandle { get; set; }
        public void ResetStyleAndIDs(global::SuperMap.Mapping.Selection p0) { }
        public void SetStyleOptions(object p0, bool p1) { }
        public bool IsDefaultStyleEnabled { get; set; }
        // The IDs of the selected geometries; Count follows them.
        private readonly System.Collections.Generic.List<int> m_ids = new System.Collections.Generic.List<int>();
        public int this[int index] { get { return m_ids[index]; } }
        public GeoStyle Style { get; set; } = new GeoStyle();
        public int Add(int id) { if (!m_ids.Contains(id)) { m_ids.Add(id); } Count = m_ids.Count; return m_ids.IndexOf(id); }
        public int AddRange(int[] ids) { int before = m_ids.Count; foreach (int id in ids) { if (!m_ids.Contains(id)) { m_ids.Add(id); } } Count = m_ids.Count; return m_ids.Count - before; }
        public bool Remove(int id) { bool removed = m_ids.Remove(id); Count = m_ids.Count; return removed; }
        public void Clear() { m_ids.Clear(); Count = 0; }
        // The selected records of the vector dataset; none without one.
        public Recordset ToRecordset() { DatasetVector dataset = Dataset as DatasetVector; return dataset == null ? null : dataset.Query(m_ids.ToArray(), CursorType.Dynamic); }
        // Selects the records of the recordset.
        public void FromRecordset(global::SuperMap.Data.Recordset recordset) { if (recordset != null) { for (bool more = recordset.MoveFirst(); more; more = recordset.MoveNext()) { Add(recordset.GetID()); } } }
        // The styles of the selected geometries need the engine: the stand-in reports none set.
        public bool GetStyleOptions(global::SuperMap.Mapping.StyleOptions option) { return false; }
        public Selection() { }
        // A copy of another selection's dataset, IDs and style.
        public Selection(Selection selection) { Dataset = selection.Dataset; AddRange(selection.m_ids.ToArray()); Style = selection.Style; }
        public void Dispose() { Clear(); }
    }
}
