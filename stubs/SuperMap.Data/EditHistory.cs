// Stand-in for the engine's SuperMap.Data.EditHistory: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class EditHistory
    {
        public void Add(EditType p0, global::SuperMap.Data.Recordset p1, bool p2) { }
        // Edits are not recorded without the engine: a batch holds nothing to undo.
        public void BatchBegin() { }
        public void BatchEnd() { }
        public void BatchCancel() { }
        public void Clear() { }
    }
}
