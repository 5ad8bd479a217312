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
        public Recordset Query(string attributeFilter, CursorType cursorType)
        {
            return new Recordset();
        }
        private readonly FieldInfos m_fieldInfos = new FieldInfos();
        public FieldInfos FieldInfos { get { return m_fieldInfos; } }
        // The point dataset of a network dataset.
        public DatasetVector ChildDataset { get; set; }
        // No field carries a sign without the engine: the answer is no field name.
        public string GetFieldNameBySign(FieldSign value) { return null; }
    }
}
