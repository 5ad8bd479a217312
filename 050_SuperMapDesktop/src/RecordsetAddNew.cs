/*
 * Batches new records into a recordset and then hands the added records to the edit history as one
 * AddNew entry. Callers run Begin, then AddNew any number of times, then Update. Each successful
 * AddNew saves the new record's ID in a list that only Begin clears, and Update queries those IDs
 * back out of the dataset for the history entry.
 */
namespace SuperMap.Desktop {
	using System;
	using System.Collections.Generic;
	using SuperMap.Data;

	internal class RecordsetAddNew {
		private Recordset m_recordset;
		private EditHistory m_editHistory;
		private List<int> m_addHistoryIDs;

		public RecordsetAddNew(Recordset recordset, EditHistory editHistory) {
			this.m_recordset = recordset;
			this.m_editHistory = editHistory;
			this.m_addHistoryIDs = new List<int>();
		}

		public void Begin() {
			// IDs left from an earlier batch are dropped here, so one history entry covers only
			// the records added since this call.
			this.m_addHistoryIDs.Clear();
			//内存中缓存记录批量修改的最大记录数
			this.m_recordset.Batch.MaxRecordCount = 2000;
			this.m_recordset.Batch.Begin();
		}

		public void Update() {
			// The batch is committed before the query, so the IDs collected by AddNew are looked
			// up after the writes are applied. With no collected IDs, no history entry is made.
			this.m_recordset.Batch.Update();
			if (this.m_addHistoryIDs.Count > 0) {
				// Only the records added in this batch are read back, as a separate recordset
				// passed to the edit history.
				Recordset queryRecordset = this.m_recordset.Dataset.Query(this.m_addHistoryIDs.ToArray(), CursorType.Dynamic);
				try {
					try {
						// A failure while adding to history is only written to the output window
						// and Update still completes; the finally block disposes the queried
						// recordset either way.
						this.m_editHistory.Add(EditType.AddNew, queryRecordset, false);
					} catch (Exception ex) {
						Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
					}
				} finally {
					if (queryRecordset != null) {
						queryRecordset.Dispose();
						queryRecordset = null;
					}
				}
			}
		}

		/// <summary>
		/// 往结果集添加新记录
		/// </summary>
		public bool AddNew(Geometry geometry) {
			bool result = false;
			if (this.m_recordset != null) {
				if (this.m_recordset.AddNew(geometry)) {
					result = true;
					// The ID is read right after AddNew. A negative ID is not kept, so that record
					// stays out of the history entry even though the method still returns true.
					int id = this.m_recordset.GetID();
					if (id > -1) {
						this.m_addHistoryIDs.Add(id);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// 往数据集中添加记录(几何对象和属性信息)。当添加记录成功时返回 True，否则返回 False。
		/// </summary>
		/// <param name="geometry">要写入的空间几何对象</param>
		/// <param name="values">要写入属性数据</param>
		public bool AddNew(Geometry geometry, Dictionary<string, object> values) {
			bool result = false;
			if (this.m_recordset != null) {
				if (this.m_recordset.AddNew(geometry, values)) {
					result = true;
					int id = this.m_recordset.GetID();
					if (id > -1) {
						this.m_addHistoryIDs.Add(id);
					}
				}
			}
			return result;
		}
	}
}
