// Stand-in for the engine's SuperMap.Data.QueryParameter: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class QueryParameter
    {
        internal void ClearHandle() { }
        // A new query parameter joins no table: its join items are an empty collection.
        public global::SuperMap.Data.JoinItems JoinItems { get; set; } = new JoinItems();
        public global::SuperMap.Data.LinkItems LinkItems { get; set; }
        public CursorType CursorType { get; set; }
        public bool HasGeometry { get; set; }
        public string[] ResultFields { get; set; }
        // The filter is empty text until set.
        public string AttributeFilter { get; set; } = string.Empty;
        public string[] GroupBy { get; set; }
        public string[] OrderBy { get; set; }
        public QueryParameter() { }
        public QueryParameter(QueryParameter queryParameter)
        {
            if (queryParameter == null) return;
            JoinItems = queryParameter.JoinItems;
            LinkItems = queryParameter.LinkItems;
            CursorType = queryParameter.CursorType;
            HasGeometry = queryParameter.HasGeometry;
            ResultFields = queryParameter.ResultFields;
            AttributeFilter = queryParameter.AttributeFilter;
            GroupBy = queryParameter.GroupBy;
            OrderBy = queryParameter.OrderBy;
        }
        public object SpatialQueryObject { get; set; }
        public SpatialQueryMode SpatialQueryMode { get; set; }
        public void Dispose() { }
    }
}
