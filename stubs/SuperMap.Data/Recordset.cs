// Stand-in for the engine's SuperMap.Data.Recordset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public partial class Recordset : IDisposable
    {
        public int RecordCount { get { return 0; } }
        // Without a native dataset behind it the recordset reads no records: moves and edits fail, but for the records it adds (below).
        public bool MoveFirst() { return false; }
        public bool MoveNext() { return false; }
        // The geometry of the record the recordset stands on (after MoveLast or an added record), else none.
        public Geometry GetGeometry() { return Dataset != null && m_current >= 0 && m_current < Dataset.Records.Count ? Dataset.Records[m_current].Geometry : null; }
        public bool Edit() { return false; }
        public bool SetGeometry(Geometry geometry) { return false; }
        // A geometry given to AddNew becomes the dataset's last record (its ID is its number, from 1), and the recordset stands on it; other edits are not kept.
        public bool Update() { if (Dataset == null || m_added == null) { return false; } Dataset.Records.Add((m_added, new global::System.Collections.Generic.Dictionary<string, object>())); Dataset.RecordCount = Dataset.Records.Count; m_added = null; m_current = Dataset.Records.Count - 1; return true; }
        private Geometry m_added;
        private int m_current = -1;
        public DatasetVector Dataset { get; set; }
        public void Close() { }
        public void Dispose() { }
        public void ReleaseHandle() { }
        // A recordset has the fields of the dataset it was taken from.
        public global::SuperMap.Data.FieldInfos GetFieldInfos() { return Dataset == null ? null : Dataset.FieldInfos; }
        public bool MoveTo(int p0) { return default; }
        public bool IsEOF { get; set; }
        public object GetFieldValue(int p0) { return default; }
        public bool IsReadOnly { get; set; }
        public bool SetFieldValue(string p0, object p1) { return default; }
        public object GetFieldValue(string p0) { return default; }
        public global::SuperMap.Data.Rectangle2D Bounds { get; set; }
        public BatchEditor Batch { get; set; }
        public bool SeekID(int p0) { return false; }
        public bool SetFieldValue(int p0, object p1) { return false; }
        public void Delete() { }
        public bool AddNew(global::SuperMap.Data.Geometry p0) { m_added = p0; return Dataset != null && p0 != null; }
        public int GetID() { return m_current + 1; }
        public bool AddNew(global::SuperMap.Data.Geometry p0, global::System.Collections.Generic.Dictionary<string, object> p1) { return default; }
        // A recordset needs the engine: the stand-in holds no records, so each call gives the empty or failed answer.
        public bool CancelUpdate() { return false; }
        public bool DeleteAll() { return false; }
        public int FieldCount { get { return 0; } }
        public QueryParameter GetQueryParameter() { return new QueryParameter(); }
        public object[] GetValues() { return new object[0]; }
        public bool SetValues(object[] values) { return false; }
        public bool IsClosed { get; set; }
        public bool MoveLast() { if (Dataset == null || Dataset.Records.Count == 0) { return false; } m_current = Dataset.Records.Count - 1; return true; }
        public bool Refresh() { return false; }
        public bool SetFieldValueNull(int index) { return false; }
        public bool IsEmpty { get { return RecordCount == 0; } }
        // Statistics over the records need the engine: the stand-in gives 0.
        public double Statistic(string p0, StatisticMode p1) { return 0; }
        public object GetObject(string fieldName) { return GetFieldValue(fieldName); }
        // Statistics over the records need the engine: the stand-in answers 0.
        public bool MovePrev() { return false; }
        public int GetInt32(string fieldName) { return Convert.ToInt32(GetFieldValue(fieldName)); }
        public bool SetInt32(int index, int value) { return SetFieldValue(index, value); }
        public bool IsBOF { get { return true; } }
        public bool SetValues(global::System.Collections.Generic.Dictionary<string, object> values) { return false; }
        // Statistics over the records need the engine: the stand-in answers 0.
        // Typed reads and writes of one field, through the field's value.
        public double GetDouble(string fieldName) { return Convert.ToDouble(GetFieldValue(fieldName)); }
        public string GetString(string fieldName) { return Convert.ToString(GetFieldValue(fieldName)); }
        public bool SetInt32(string fieldName, int value) { return SetFieldValue(fieldName, value); }
        public bool SetString(string fieldName, string value) { return SetFieldValue(fieldName, value); }
        public bool GetBoolean(string fieldName) { return Convert.ToBoolean(GetFieldValue(fieldName)); }
        public float GetSingle(string fieldName) { return Convert.ToSingle(GetFieldValue(fieldName)); }
        public float GetSingle(int index) { return Convert.ToSingle(GetFieldValue(index)); }
        public short GetInt16(string fieldName) { return Convert.ToInt16(GetFieldValue(fieldName)); }
        public long GetInt64(string fieldName) { return Convert.ToInt64(GetFieldValue(fieldName)); }
        public double GetDouble(int index) { return Convert.ToDouble(GetFieldValue(index)); }
        public short GetInt16(int index) { return Convert.ToInt16(GetFieldValue(index)); }
        public int GetInt32(int index) { return Convert.ToInt32(GetFieldValue(index)); }
        public long GetInt64(int index) { return Convert.ToInt64(GetFieldValue(index)); }
        // Spatial field updates run in the engine: nothing is updated and no step is raised.
        public event SteppedEventHandler Stepped;
        public bool UpdateFields(Dataset source, SpatialRelationType relation, string[] sourceFields, string[] targetFields, AttributeStatisticsType type, bool isBorderNotContained, string statisticsItemField, bool selectedOnly) { return false; }
    }
}
