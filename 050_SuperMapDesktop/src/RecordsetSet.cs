/*
 * Collects geometry replacements keyed by record ID and writes them back to the dataset in one
 * batch. The affected records are registered in the edit history before they are modified. Call
 * Begin to start a fresh set, call SetGeometry any number of times, then call Update to commit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;
using SuperMap.UI;
using EditType = SuperMap.Data.EditType;

namespace SuperMap.Desktop
{
    internal class RecordsetSet
    {
        private Recordset m_recordset;
        private EditHistory m_editHistory;
        /// <summary>
        /// Maps each record ID to its new geometry. A second SetGeometry for the same ID replaces
        /// the first, so only the last geometry is written.
        /// </summary>
        private Dictionary<int, Geometry> m_setHistorys;

        public RecordsetSet(Recordset recordset, EditHistory editHistory)
        {
            m_recordset = recordset;
            m_editHistory = editHistory;
            m_setHistorys = new Dictionary<int, Geometry>();
        }

        public void Begin()
        {
            m_setHistorys.Clear();
        }
        /// <summary>
        /// After committing, the pending map is left as it is; only Begin empties it.
        /// </summary>
        public void Update()
        {
            if (m_setHistorys.Keys.Count > 0)
            {
                // Only the pending IDs are queried, with a dynamic cursor so the temporary
                // recordset can be edited. The using block disposes it afterwards.
                using (Recordset recordsetTemp = m_recordset.Dataset.Query(m_setHistorys.Keys.ToArray(), CursorType.Dynamic))
                {
                    try
                    {
                        // The history entry is added before Batch.Begin, so it captures the
                        // records as they were before any SetGeometry.
                        m_editHistory.Add(EditType.Modify, recordsetTemp, false);
                        recordsetTemp.Batch.Begin();
                        recordsetTemp.Edit();

                        foreach (int id in m_setHistorys.Keys )
                        {
                            recordsetTemp.SeekID(id);
                            recordsetTemp.Edit();
                            recordsetTemp.SetGeometry(m_setHistorys[id]);
                        }
                        recordsetTemp.Batch.Update();
                    }
                    catch (Exception ex)
                    {
                        // Any exception is written to the output and swallowed, so the caller gets
                        // no sign that the commit failed.
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                }
            }
        }

        public void SetGeometry(int id, Geometry geometry)
        {
            // Negative IDs, such as -1, are ignored and never reach the pending map.
            if (id > -1)
            {
                m_setHistorys[id] = geometry;
            }
        }
    }
}
