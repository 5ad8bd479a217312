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
        // The query answers every kept record when it has no attribute filter, and for the plainest filter, one field (or a number)
        // compared with one value ("Depth > 20", "Wells.Depth > 20" on Wells, "Name = 'Mill'", "1 > 0") or with null ("Depth is not null"), the
        // records whose value compares so; any other filter, or a field of another dataset, needs the engine's query language, and finds none.
        public Recordset Query(string attributeFilter, CursorType cursorType) { return new Recordset(this, string.IsNullOrWhiteSpace(attributeFilter) ? RecordIDs() : System.Linq.Enumerable.Where(RecordIDs(), id => Matches(Records[RecordIndex(id)].Values, attributeFilter))); }
        private bool Matches(System.Collections.Generic.Dictionary<string, object> values, string filter)
        {
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(filter, @"^\s*(?:(?<dataset>\w+)\.)?\[?(\w+)\]?\s*(<>|!=|>=|<=|=|>|<)\s*(?:'([^']*)'|(\S+))\s*$");
            System.Text.RegularExpressions.Match isNull = System.Text.RegularExpressions.Regex.Match(filter, @"^\s*(?:(?<dataset>\w+)\.)?\[?(\w+)\]?\s+is\s+(not\s+)?null\s*$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            object held = null;
            if (isNull.Success) { return (!isNull.Groups["dataset"].Success || string.Equals(isNull.Groups["dataset"].Value, Name, StringComparison.OrdinalIgnoreCase)) && (values != null && values.TryGetValue(isNull.Groups[1].Value, out held) && held != null && !(held is DBNull)) == isNull.Groups[2].Success; }
            object value = match.Success && char.IsDigit(match.Groups[1].Value[0]) ? match.Groups[1].Value : null;
            if (!match.Success || match.Groups["dataset"].Success && !string.Equals(match.Groups["dataset"].Value, Name, StringComparison.OrdinalIgnoreCase) || value == null && (values == null || !values.TryGetValue(match.Groups[1].Value, out value) || value == null)) { return false; }
            double number, wanted;
            int order = !match.Groups[3].Success && double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) && double.TryParse(match.Groups[4].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out wanted)
                ? number.CompareTo(wanted) : string.Compare(Convert.ToString(value), match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Value, StringComparison.Ordinal);
            switch (match.Groups[2].Value)
            {
                case "=": return order == 0;
                case ">": return order > 0;
                case "<": return order < 0;
                case ">=": return order >= 0;
                case "<=": return order <= 0;
                default: return order != 0;
            }
        }
        public void ReleaseRecordset(Recordset recordset) { }
        // As the query by filter, holding the result fields it names; a spatial query object other than the dataset itself needs the engine and finds none.
        public global::SuperMap.Data.Recordset Query(global::SuperMap.Data.QueryParameter p0) { return p0 != null && p0.SpatialQueryObject != null && p0.SpatialQueryObject != this ? new Recordset(this, new int[0]) : Query(p0 == null ? null : p0.AttributeFilter, CursorType.Dynamic).Holding(p0 == null ? null : p0.ResultFields); }
        public string TableName { get; set; }
        // The field's statistic over every kept record, as a recordset of them gives it.
        public double Statistic(string p0, global::SuperMap.Data.StatisticMode p1) { return new Recordset(this, RecordIDs()).Statistic(p0, p1); }
        public EncodeType EncodeType { get; set; }
        public Charset Charset { get; set; }
        // The given name while no field holds it, else the name with the first free number after it.
        public string GetAvailableFieldName(string p0) { string name = p0; for (int i = 1; FieldInfos.Contains(name); i++) { name = p0 + "_" + i; } return name; }
        public bool IsSpatialIndexTypeSupported(object p0) { return default; }
        public bool IsSpatialIndexDirty { get; set; }
        public bool UpdateField(int p0, object p1, string p2) { return default; }
        public bool UpdateField(string p0, object p1, string p2) { return default; }
        // The kept records of the given IDs.
        public global::SuperMap.Data.Recordset Query(int[] p0, global::SuperMap.Data.CursorType p1) { return new Recordset(this, System.Linq.Enumerable.Where(p0, id => RecordIndex(id) >= 0)); }
        // Every kept record, or none to add to; each record added is kept at once, so a batch holds nothing back.
        public Recordset GetRecordset(bool isEmptyRecordset, CursorType cursorType) { return new Recordset(this, isEmptyRecordset ? new System.Collections.Generic.List<int>() : RecordIDs()); }
        private readonly Tolerance m_tolerance = new Tolerance();
        public Tolerance Tolerance { get { return m_tolerance; } }
        public event DatasetClosingEventHandler Closing;
        public event DatasetClosedEventHandler Closed;
        public int FieldCount { get { return FieldInfos.Count; } }
        public DatasetVector ParentDataset { get; set; }
        // Reading records needs the engine: the stand-in gives no recordset.
        public bool IsAvailableFieldName(string name) { return !string.IsNullOrEmpty(name) && char.IsLetter(name[0]) && System.Linq.Enumerable.All(name, c => char.IsLetterOrDigit(c) || c == '_'); }
        public bool IsFileCache { get; set; }
        public int RecordCount { get; set; }
        public SpatialIndexType SpatialIndexType { get; set; }
        // Joined records need the engine: the stand-in gives none.
        public Recordset GetJoinRecordset(bool p0, JoinItems p1, out string[] p2) { p2 = new string[0]; return null; }
        // Spatial queries need the engine's index: the records found are none.
        public Recordset Query(Geometry p0, double p1, CursorType p2) { return new Recordset(this, new int[0]); }
        public Recordset Query(Rectangle2D p0, CursorType p1) { return new Recordset(this, new int[0]); }
        public Recordset GetJoinRecordset(bool p0, JoinItems p1, out System.Collections.Generic.List<string> p2) { p2 = new System.Collections.Generic.List<string>(); return null; }
        // Appending records and computing bounds need the engine: nothing is appended.
        public bool Append(Recordset recordset) { return Append(recordset, null, null); }
        public Rectangle2D ComputeBounds() { return Rectangle2D.Empty; }
        public double Statistic(int fieldIndex, global::SuperMap.Data.StatisticMode mode) { return Statistic(FieldInfos[fieldIndex].Name, mode); }
        // Appending records and computing bounds need the engine: nothing is appended.
        // Each record of the recordset joins this dataset as a new one: its geometry and the values of the source fields under their
        // target names (without lists, of the fields both datasets hold).
        public bool Append(Recordset recordset, string[] sourceFields, string[] targetFields)
        {
            if (recordset == null || recordset.Dataset == null) { return false; }
            if (sourceFields == null) { sourceFields = targetFields = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<FieldInfo>(recordset.Dataset.FieldInfos), f => !f.IsSystemField && FieldInfos.Contains(f.Name)), f => f.Name)); }
            Recordset target = GetRecordset(true, CursorType.Dynamic);
            for (bool more = recordset.MoveFirst(); more; more = recordset.MoveNext())
            {
                System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
                for (int i = 0; i < sourceFields.Length; i++) { values[targetFields[i]] = recordset.GetFieldValue(sourceFields[i]); }
                target.AddNew(recordset.GetGeometry(), values);
                target.Update();
            }
            return true;
        }
        // Building indexes needs the engine: nothing is built.
        public bool BuildFieldIndex(string[] fieldNames, string indexName) { return false; }
        public bool BuildSpatialIndex(SpatialIndexType type) { return false; }
        // Building a spatial index is the engine's work: the stand-in builds none.
        // Field indexes are kept by name (index name to field name); an index needs a name not yet held and fields the dataset has.
        private readonly System.Collections.Generic.Dictionary<string, string> m_fieldIndexes = new System.Collections.Generic.Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public System.Collections.Generic.Dictionary<string, string> GetFieldIndexes() { return new System.Collections.Generic.Dictionary<string, string>(m_fieldIndexes); }
        public bool DropFieldIndex(string indexName) { return indexName != null && m_fieldIndexes.Remove(indexName); }
        // Bounds come from the records, which live in the engine: the stand-in keeps the bounds it has.
        // Appending records needs the engine: the stand-in appends none.
        // The source fields join this dataset under their target names; the values, joined through the link fields, live in the engine.
        public bool AppendFields(DatasetVector source, string sourceLinkField, string targetLinkField, string[] sourceFields, string[] targetFields) { if (source == null || sourceFields == null || targetFields == null || sourceFields.Length != targetFields.Length) { return false; } for (int i = 0; i < sourceFields.Length; i++) { int index = source.FieldInfos.IndexOf(sourceFields[i]); if (index < 0 || FieldInfos.IndexOf(targetFields[i]) >= 0) { return false; } } for (int i = 0; i < sourceFields.Length; i++) { FieldInfo field = source.FieldInfos[source.FieldInfos.IndexOf(sourceFields[i])].Clone(); field.Name = targetFields[i]; FieldInfos.Add(field); } return true; }
        public bool BuildSpatialIndex(SpatialIndexInfo info) { return false; }
        // Resampling, smoothing and spatial field updates run over the native geometry: with no records behind the stand-in nothing is changed, and the answer is false.
        public int PointCount { get; set; }
        public bool Resample(ResampleInformation information, bool showProgress, bool saveSmallGeometry) { return false; }
        public bool Smooth(int smoothness, bool showProgress) { return false; }
        public bool UpdateFields(Dataset source, SpatialRelationType relation, string[] sourceFields, string[] targetFields, AttributeStatisticsType type, bool isBorderNotContained, string statisticsItemField, bool selectedOnly) { return false; }
        // The records the dataset keeps, each a geometry and its values by field name: the recordsets above answer from them, and the
        // linear referencing stand-ins (part 008) read and write them.
        public System.Collections.Generic.List<(Geometry Geometry, System.Collections.Generic.Dictionary<string, object> Values)> Records { get; } = new System.Collections.Generic.List<(Geometry Geometry, System.Collections.Generic.Dictionary<string, object> Values)>();
        // A record's ID is its SmID value (its place counted from 1 when it holds none); a new record takes the next one.
        internal int RecordID(int index) { object id = null; return Records[index].Values != null && Records[index].Values.TryGetValue("SmID", out id) ? Convert.ToInt32(id) : index + 1; }
        internal int RecordIndex(int id) { for (int i = 0; i < Records.Count; i++) { if (RecordID(i) == id) { return i; } } return -1; }
        internal System.Collections.Generic.List<int> RecordIDs() { System.Collections.Generic.List<int> ids = new System.Collections.Generic.List<int>(); for (int i = 0; i < Records.Count; i++) { ids.Add(RecordID(i)); } return ids; }
        internal int NextRecordID() { int next = 1; for (int i = 0; i < Records.Count; i++) { next = Math.Max(next, RecordID(i) + 1); } return next; }
        // The engine's system fields, which a vector dataset made in a datasource holds ahead of its user fields: the record's ID and user ID,
        // what its geometry gives (a point's coordinates, a line's length, a region's area and perimeter), and but for a table its place and topology.
        internal void AddSystemFields()
        {
            string type = Type.ToString();
            string[] geometry = Type == DatasetType.Point ? new[] { "SmX", "SmY" } : Type == DatasetType.Point3D || Type == DatasetType.PointZ ? new[] { "SmX", "SmY", "SmZ" }
                : type.StartsWith("Line") || type.StartsWith("Network") ? new[] { "SmLength" } : type.StartsWith("Region") ? new[] { "SmArea", "SmPerimeter" } : new string[0];
            FieldInfos.Add(new FieldInfo("SmID", FieldType.Int32) { IsSystemField = true, IsRequired = true });
            FieldInfos.Add(new FieldInfo("SmUserID", FieldType.Int32) { IsSystemField = true });
            foreach (string name in geometry) { FieldInfos.Add(new FieldInfo(name, FieldType.Double) { IsSystemField = true }); }
            foreach (string name in Type == DatasetType.Tabular ? new string[0] : new[] { "SmGeoPosition", "SmTopology" }) { FieldInfos.Add(new FieldInfo(name, FieldType.Int32) { IsSystemField = true }); }
        }
        // A new field joins the dataset's field list; CreateFields adds each of a list.
        public bool CreateField(FieldInfo fieldInfo) { return fieldInfo != null && FieldInfos.IndexOf(fieldInfo.Name) < 0 && FieldInfos.Add(fieldInfo) >= 0; }
        public bool CreateFields(FieldInfos fieldInfos) { bool result = fieldInfos.Count > 0; foreach (FieldInfo fieldInfo in fieldInfos) { result = CreateField(fieldInfo) && result; } return result; }
    }
}
