// Stand-in for the engine's SuperMap.Data.EditHistory: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class EditHistory
    {
        public void Add(EditType p0, global::SuperMap.Data.Recordset p1, bool p2) { }
        // Edits between BatchBegin and BatchEnd count as one step; batches nest.
        private int m_batchDepth;
        public bool IsInBatch { get { return m_batchDepth > 0; } }
        public void BatchBegin() { m_batchDepth++; }
        public void BatchEnd() { if (m_batchDepth > 0) m_batchDepth--; }
    }
}
