// Stand-in for the engine's SuperMap.Data.Recordset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public partial class Recordset : IDisposable
    {
        // The recordset answers from the records its vector dataset keeps (DatasetVector.Records): it holds their IDs (every record of
        // the dataset when made without a list) and a current position; a record added or edited is kept by Update.
        private global::System.Collections.Generic.List<int> m_ids;
        private int m_position;
        private bool m_adding;
        private Geometry m_newGeometry;
        private global::System.Collections.Generic.Dictionary<string, object> m_newValues;
        private (Geometry Geometry, global::System.Collections.Generic.Dictionary<string, object> Values)? m_beforeEdit;
        public Recordset() { }
        internal Recordset(DatasetVector dataset, global::System.Collections.Generic.IEnumerable<int> ids) { Dataset = dataset; m_ids = new global::System.Collections.Generic.List<int>(ids); }
        private global::System.Collections.Generic.List<int> IDs { get { return m_ids ?? (m_ids = Dataset == null ? new global::System.Collections.Generic.List<int>() : Dataset.RecordIDs()); } }
        // The dataset's index of the current record, -1 when there is none.
        private int Current { get { return Dataset != null && m_position >= 0 && m_position < IDs.Count ? Dataset.RecordIndex(IDs[m_position]) : -1; } }
        private global::System.Collections.Generic.Dictionary<string, object> Values { get { return m_adding ? m_newValues : Current < 0 ? null : Dataset.Records[Current].Values; } }
        public int RecordCount { get { return IDs.Count; } }
        public bool MoveFirst() { m_position = 0; return IDs.Count > 0; }
        public bool MoveNext() { if (m_position < IDs.Count) { m_position++; } return m_position < IDs.Count; }
        public Geometry GetGeometry()
        {
            Geometry geometry = m_adding ? m_newGeometry : Current < 0 ? null : Dataset.Records[Current].Geometry;
            if (geometry == null) { return null; }
            geometry = geometry.Clone();
            geometry.ID = GetID();
            return geometry;
        }
        public bool Edit()
        {
            int current = Current;
            if (current < 0) { return false; }
            var record = Dataset.Records[current];
            m_beforeEdit = (record.Geometry, new global::System.Collections.Generic.Dictionary<string, object>(record.Values));
            return true;
        }
        public bool SetGeometry(Geometry geometry)
        {
            if (m_adding) { m_newGeometry = geometry; return true; }
            int current = Current;
            if (current < 0) { return false; }
            Dataset.Records[current] = (geometry == null ? null : geometry.Clone(), Dataset.Records[current].Values);
            return true;
        }
        public bool Update()
        {
            m_beforeEdit = null;
            if (!m_adding) { return Current >= 0; }
            int id = Dataset.NextRecordID();
            m_newValues["SmID"] = id;
            Dataset.Records.Add((m_newGeometry == null ? null : m_newGeometry.Clone(), m_newValues));
            Dataset.RecordCount = Dataset.Records.Count;
            IDs.Add(id);
            m_position = IDs.Count - 1;
            m_adding = false;
            return true;
        }
        public DatasetVector Dataset { get; set; }
        public void Close() { }
        public void Dispose() { }
        public void ReleaseHandle() { }
        // A recordset has the fields of the dataset it was taken from, or the result fields that its query named.
        public global::SuperMap.Data.FieldInfos GetFieldInfos() { return Dataset == null ? null : m_resultFields ?? Dataset.FieldInfos; }
        private FieldInfos m_resultFields;
        // The named fields of the dataset (a name may be given as Dataset.Field); none, "*" or a name that is no field (an expression,
        // which needs the engine) leaves every field.
        internal Recordset Holding(string[] resultFields)
        {
            FieldInfo[] fields = resultFields == null || Array.IndexOf(resultFields, "*") >= 0 ? new FieldInfo[0] : Array.ConvertAll(resultFields, name => Dataset.FieldInfos[name.Trim().StartsWith(Dataset.Name + ".") ? name.Trim().Substring(Dataset.Name.Length + 1) : name.Trim()]);
            m_resultFields = fields.Length > 0 && Array.IndexOf(fields, null) < 0 ? new FieldInfos(fields) : null;
            return this;
        }
        public bool MoveTo(int p0) { if (p0 < 0 || p0 >= IDs.Count) { return false; } m_position = p0; return true; }
        public bool IsEOF { get { return m_position >= IDs.Count; } }
        public object GetFieldValue(int p0) { return GetFieldValue(GetFieldInfos()[p0].Name); }
        public bool IsReadOnly { get; set; }
        public bool SetFieldValue(string p0, object p1)
        {
            global::System.Collections.Generic.Dictionary<string, object> values = Values;
            if (values == null || IsReadOnly || string.Equals(p0, "SmID", StringComparison.OrdinalIgnoreCase)) { return false; }
            string key = System.Linq.Enumerable.FirstOrDefault(values.Keys, k => string.Equals(k, p0, StringComparison.OrdinalIgnoreCase)) ?? p0;
            values[key] = p1;
            return true;
        }
        // A field's value by name (SmID is the record's ID); a system field the record holds no value of gives what its geometry gives
        // (SmX, SmY, SmZ a point's coordinates, SmLength a line's length, SmArea and SmPerimeter a region's), else 0; null for another field.
        public object GetFieldValue(string p0)
        {
            if (string.Equals(p0, "SmID", StringComparison.OrdinalIgnoreCase)) { return GetID(); }
            global::System.Collections.Generic.Dictionary<string, object> values = Values;
            if (values == null) { return null; }
            foreach (var value in values) { if (string.Equals(value.Key, p0, StringComparison.OrdinalIgnoreCase)) { return value.Value; } }
            FieldInfo field = Dataset.FieldInfos[p0];
            if (field == null || !field.IsSystemField) { return null; }
            Geometry geometry = m_adding ? m_newGeometry : Dataset.Records[Current].Geometry;
            GeoPoint point = geometry as GeoPoint;
            GeoPoint3D point3D = geometry as GeoPoint3D;
            switch (p0.ToUpperInvariant())
            {
                case "SMX": return point != null ? point.X : point3D != null ? point3D.X : 0.0;
                case "SMY": return point != null ? point.Y : point3D != null ? point3D.Y : 0.0;
                case "SMZ": return point3D != null ? point3D.Z : 0.0;
                case "SMLENGTH": return geometry is GeoLine ? ((GeoLine)geometry).Length : 0.0;
                case "SMAREA": return geometry is GeoRegion ? ((GeoRegion)geometry).Area : 0.0;
                case "SMPERIMETER": return geometry is GeoRegion ? ((GeoRegion)geometry).Perimeter : 0.0;
                default: return 0;
            }
        }
        public global::SuperMap.Data.Rectangle2D Bounds { get; set; }
        // Every recordset has its batch editor, as the engine's do.
        private BatchEditor m_batch;
        public BatchEditor Batch { get { return m_batch ?? (m_batch = new BatchEditor { Recordset = this }); } }
        public bool SeekID(int p0) { int index = IDs.IndexOf(p0); if (index >= 0) { m_position = index; } return index >= 0; }
        public bool SetFieldValue(int p0, object p1) { return SetFieldValue(GetFieldInfos()[p0].Name, p1); }
        // Deletes the current record from the dataset; the next one becomes current.
        public void Delete()
        {
            int current = Current;
            if (current < 0 || IsReadOnly) { return; }
            Dataset.Records.RemoveAt(current);
            Dataset.RecordCount = Dataset.Records.Count;
            IDs.RemoveAt(m_position);
        }
        public bool AddNew(global::SuperMap.Data.Geometry p0) { return AddNew(p0, null); }
        // The record's ID; -1 off the records and for a record not yet added.
        public int GetID() { return m_adding || Current < 0 ? -1 : IDs[m_position]; }
        // Starts a new record of the geometry and values; Update adds it to the dataset.
        public bool AddNew(global::SuperMap.Data.Geometry p0, global::System.Collections.Generic.Dictionary<string, object> p1)
        {
            if (Dataset == null || IsReadOnly) { return false; }
            if (m_adding && Batch != null && Batch.IsBegun) { Update(); }
            m_adding = true;
            m_newGeometry = p0;
            m_newValues = p1 == null ? new global::System.Collections.Generic.Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) : new global::System.Collections.Generic.Dictionary<string, object>(p1, StringComparer.OrdinalIgnoreCase);
            return true;
        }
        // Drops the record being added, or the changes since Edit.
        public bool CancelUpdate()
        {
            if (m_beforeEdit.HasValue && Current >= 0) { Dataset.Records[Current] = m_beforeEdit.Value; }
            m_beforeEdit = null;
            m_adding = false;
            return true;
        }
        public bool DeleteAll()
        {
            if (Dataset == null || IsReadOnly) { return false; }
            foreach (int id in IDs) { int index = Dataset.RecordIndex(id); if (index >= 0) { Dataset.Records.RemoveAt(index); } }
            Dataset.RecordCount = Dataset.Records.Count;
            IDs.Clear();
            return true;
        }
        public int FieldCount { get { return Dataset == null ? 0 : GetFieldInfos().Count; } }
        public QueryParameter GetQueryParameter() { return new QueryParameter(); }
        public object[] GetValues() { object[] values = new object[FieldCount]; for (int i = 0; i < values.Length; i++) { values[i] = GetFieldValue(i); } return values; }
        public bool SetValues(object[] values) { bool result = true; for (int i = 0; i < values.Length && i < FieldCount; i++) { if (!GetFieldInfos()[i].IsSystemField) { result = SetFieldValue(i, values[i]) && result; } } return result; }
        public bool IsClosed { get; set; }
        public bool MoveLast() { m_position = IDs.Count - 1; return IDs.Count > 0; }
        public bool Refresh() { return Dataset != null; }
        public bool SetFieldValueNull(int index) { return SetFieldValue(index, null); }
        public bool IsEmpty { get { return RecordCount == 0; } }
        // The field's statistic over the recordset's records, null values left out (0 when none is left); the standard deviation and
        // the variance are the population's (divided by the count), as the table window's labels name them plainly.
        public double Statistic(string p0, StatisticMode p1)
        {
            global::System.Collections.Generic.List<double> values = new global::System.Collections.Generic.List<double>();
            int position = m_position;
            for (bool more = MoveFirst(); more; more = MoveNext()) { object value = GetFieldValue(p0); if (value != null && !(value is DBNull)) { values.Add(Convert.ToDouble(value)); } }
            m_position = position;
            if (values.Count == 0) { return 0; }
            double mean = System.Linq.Enumerable.Average(values), variance = System.Linq.Enumerable.Sum(values, v => (v - mean) * (v - mean)) / values.Count;
            switch (p1)
            {
                case StatisticMode.Max: return System.Linq.Enumerable.Max(values);
                case StatisticMode.Min: return System.Linq.Enumerable.Min(values);
                case StatisticMode.Sum: return System.Linq.Enumerable.Sum(values);
                case StatisticMode.StdDeviation: return Math.Sqrt(variance);
                case StatisticMode.Variance: return variance;
                default: return mean;
            }
        }
        public object GetObject(string fieldName) { return GetFieldValue(fieldName); }
        public bool MovePrev() { if (m_position >= 0) { m_position--; } return m_position >= 0; }
        public int GetInt32(string fieldName) { return Convert.ToInt32(GetFieldValue(fieldName)); }
        public bool SetInt32(int index, int value) { return SetFieldValue(index, value); }
        public bool IsBOF { get { return m_position < 0 || IDs.Count == 0; } }
        public bool SetValues(global::System.Collections.Generic.Dictionary<string, object> values) { bool result = true; foreach (var value in values) { result = SetFieldValue(value.Key, value.Value) && result; } return result; }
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
