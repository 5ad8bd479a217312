// Stand-in for the engine's SuperMap.Data.DatasetVector: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetVector : Dataset
    {
        // No records without the engine: the answer is an empty recordset.
        public Recordset Query(Rectangle2D bounds, string attributeFilter, CursorType cursorType)
        {
            return new Recordset();
        }
        private readonly FieldInfos m_fieldInfos = new FieldInfos();
        public FieldInfos FieldInfos { get { return m_fieldInfos; } }
        // The point dataset of a network dataset.
        public DatasetVector ChildDataset { get; set; }
        // No field carries a sign without the engine: the answer is no field name.
        public string GetFieldNameBySign(FieldSign value) { return null; }
        // Without a native table behind it a query finds no records: the recordset it answers is empty.
        public Recordset Query(string attributeFilter, CursorType cursorType) { return new Recordset { Dataset = this }; }
        public void ReleaseRecordset(Recordset recordset) { }
        public global::SuperMap.Data.Recordset Query(global::SuperMap.Data.QueryParameter p0) { return default; }
        public string TableName { get; set; }
        public double Statistic(string p0, global::SuperMap.Data.StatisticMode p1) { return default; }
        public EncodeType EncodeType { get; set; }
        public Charset Charset { get; set; }
        public string GetAvailableFieldName(string p0) { return default; }
        public bool IsSpatialIndexTypeSupported(object p0) { return default; }
        public bool UpdateField(int p0, object p1, string p2) { return default; }
        public global::SuperMap.Data.Recordset Query(int[] p0, global::SuperMap.Data.CursorType p1) { return default; }
        // Without a native table a dataset holds no records: the recordset answered is empty and at its end; batch edits change nothing.
        public Recordset GetRecordset(bool isEmptyRecordset, CursorType cursorType) { return new Recordset { Dataset = this, IsEOF = true, Batch = new Recordset.BatchEditor() }; }
        private readonly Tolerance m_tolerance = new Tolerance();
        public Tolerance Tolerance { get { return m_tolerance; } }
        public event DatasetClosingEventHandler Closing;
        public int FieldCount { get; set; }
        public DatasetVector ParentDataset { get; set; }
        // Reading records needs the engine: the stand-in gives no recordset.
        public bool IsAvailableFieldName(string name) { return !string.IsNullOrEmpty(name) && char.IsLetter(name[0]) && System.Linq.Enumerable.All(name, c => char.IsLetterOrDigit(c) || c == '_'); }
        public bool IsFileCache { get; set; }
        public int RecordCount { get; set; }
        public SpatialIndexType SpatialIndexType { get; set; }
        public double Statistic(int fieldIndex, global::SuperMap.Data.StatisticMode mode) { return default; }
    }
}
