// Stand-in for the engine's SuperMap.Data.DatasetVector: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetVector : Dataset
    {
        // Without a native table behind it a query finds no records: the recordset it answers is empty.
        public Recordset Query(string attributeFilter, CursorType cursorType) { return new Recordset { Dataset = this }; }
        public void ReleaseRecordset(Recordset recordset) { }
    }
}
