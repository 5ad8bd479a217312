// Stand-in for the engine's SuperMap.Data.DatasetVector: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetVector : Dataset
    {
        public global::SuperMap.Data.Recordset Query(global::SuperMap.Data.QueryParameter p0) { return default; }
        public global::SuperMap.Data.FieldInfos FieldInfos { get; set; }
        public string TableName { get; set; }
        public string Name { get; set; }
        public double Statistic(string p0, global::SuperMap.Data.StatisticMode p1) { return default; }
        public EncodeType EncodeType { get; set; }
        public Charset Charset { get; set; }
        public string GetAvailableFieldName(string p0) { return default; }
        public bool IsSpatialIndexTypeSupported(object p0) { return default; }
        public bool UpdateField(int p0, object p1, string p2) { return default; }
        public global::SuperMap.Data.Recordset Query(int[] p0, global::SuperMap.Data.CursorType p1) { return default; }
    }
}
