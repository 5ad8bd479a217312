// Stand-in for the engine's SuperMap.Data.EditHistory: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class EditHistory
    {
        public void Add(EditType p0, global::SuperMap.Data.Recordset p1, bool p2) { }
        // Edits between BatchBegin and BatchEnd count as one step; the stand-in keeps no history, so there is nothing to group.
        public void BatchBegin() { }
        public void BatchEnd() { }
    }
}
