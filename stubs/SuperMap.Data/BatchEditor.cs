// Stand-in for the engine's SuperMap.Data.Recordset.BatchEditor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public partial class Recordset
    {
        public class BatchEditor
        {
            public int MaxRecordCount { get; set; }
            // The recordset it edits: while a batch is on, the record being added is added when the next one starts and at Update.
            internal Recordset Recordset;
            internal bool IsBegun;
            public void Begin() { IsBegun = true; }
            public void Update() { if (Recordset != null && Recordset.m_adding) { Recordset.Update(); } IsBegun = false; }
            // Nothing is held back by the stand-in, so cancelling drops nothing.
            public void Cancel() { }
        }
    }
}
