/*
 * Collects record IDs through Delete and removes them all at once in Update: Update queries those
 * IDs from the dataset behind the wrapped recordset, records the rows in the edit history as a
 * delete, then deletes them inside a batch. Begin clears the collected IDs and starts a batch on
 * the wrapped recordset, so the expected order is Begin, any number of Delete calls, then Update.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SuperMap.Data;

    class RecordsetDelete//RecordSet方式批量删除的类
    {
        private Recordset m_recordset;
        private EditHistory m_editHistory;
        private List<int> m_deleteHistoryIDs;

        public RecordsetDelete(Recordset recordset, EditHistory editHistory)
        {
            this.m_recordset = recordset;
            this.m_editHistory = editHistory;
            this.m_deleteHistoryIDs = new List<int>();
        }

        public void Begin()
        {
            m_deleteHistoryIDs.Clear();
            // The wrapped recordset's batch record limit is set to 2000 before its batch is
            // started.
            m_recordset.Batch.MaxRecordCount = 2000;
            m_recordset.Batch.Begin();
        }

        public void Update()
        {
            if (m_deleteHistoryIDs.Count > 0)
            {
                // The query uses a dynamic cursor so that the returned recordset can be edited.
                // When no ID was collected, Update does nothing.
                Recordset recordset = this.m_recordset.Dataset.Query(m_deleteHistoryIDs.ToArray(), CursorType.Dynamic);
                try
                {
                    // The rows go into the edit history before they are deleted, while their
                    // contents can still be read.
                    this.m_editHistory.Add(EditType.Delete, recordset, false);
                    recordset.Batch.Begin();
                    // The loop has no MoveNext call, so it relies on each Delete leaving the
                    // cursor on the following record until IsEOF is reached.
                    while (!recordset.IsEOF)
                    {
                        recordset.Delete();
                    }
                    recordset.Batch.Update();
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                finally
                {
                    if (recordset != null)
                    {
                        recordset.Dispose();
                        recordset = null;
                    }
                }
            }
        }

        public void Delete(int id)
        {
            // Negative IDs are ignored. Repeated IDs are kept as repeated entries.
            if (id > -1)
            {
                m_deleteHistoryIDs.Add(id);
            }
        }
    }
}
