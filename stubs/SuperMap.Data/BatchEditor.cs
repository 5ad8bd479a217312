// Stand-in for the engine's SuperMap.Data.Recordset.BatchEditor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public partial class Recordset
    {
        public class BatchEditor
        {
            public int MaxRecordCount { get; set; }
            public void Begin() { }
            public void Update() { }
        }
    }
}
