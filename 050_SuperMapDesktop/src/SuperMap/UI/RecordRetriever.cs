/*
 * Serves a SuperMap Recordset as pages of System.Data rows and writes single cell edits back to
 * it. The constructor records the row count and builds an empty DataTable schema from the field
 * infos. SupplyPageOfData clones that schema and fills it by moving the recordset cursor.
 * UpdateDataProxy moves the same cursor to edit one record, so paging and editing share the
 * recordset position.
 */
using System;
using System.Data;
using SuperMap.Data;
namespace SuperMap.UI
{
	/// <summary>
	/// 
	///  <para>数据访问代理类实现检索指定数据页的所需数据。
	/// </para>
	/// </summary>
	internal class RecordRetriever : IRecordsetProxy, IDataPageRetriever
	{
		private Recordset m_recordset;
		private System.Data.DataTable m_dataTable;
		/// <summary>
		/// Captured once in the constructor from RecordCount and not refreshed afterwards.
		/// </summary>
		private int m_rowCount;
		/// <summary>
		/// 获得数据源所属行总数。
		/// </summary>
		public int RowCount { get { return m_rowCount; } }
		private System.Data.DataTable Table {
			get {
				return m_dataTable;
			}
			set {
				m_dataTable = value;
			}
		}
		/// <summary>
		/// 获得行集的列名称和类型信息。
		/// </summary>
		public DataColumnCollection Columns { get {return m_dataTable.Columns;} }
		private Recordset Recordset {
			get {
				return m_recordset;
			}
			set {
				m_recordset = value;
			}
		}
		/// <summary>
		/// 使用Recordset对象构造实例
		/// </summary>
		/// <param name="recordset">recordset对象</param>
		public RecordRetriever(Recordset recordset) {
			this.m_recordset = recordset;
			this.m_rowCount = recordset.RecordCount;
			this.m_dataTable = new DataTable();
			// This table only holds the column schema; it never gets rows itself and serves as the
			// template that each page clones.
			this.m_dataTable.Columns.AddRange(this.GetDataColumns(this.m_recordset));
		}
		private System.Data.DataColumn[] GetDataColumns(Recordset recordset) {
			FieldInfos fieldInfos = recordset.GetFieldInfos();
			DataColumn[] dataColumns = new DataColumn[fieldInfos.Count];
			for (int i = 0; i < dataColumns.Length; i++) {
				DataColumn column = new DataColumn();
				FieldInfo fieldInfo = fieldInfos[i];
				column.ColumnName = fieldInfo.Name;
				// A blank or whitespace-only caption falls back to the field name, so every column
				// has a readable header.
				if (fieldInfo.Caption.Trim().Length == 0) {
					column.Caption = fieldInfo.Name;
				} else {
					column.Caption = fieldInfo.Caption;
				}
				// Columns are typed as object so any field value, or the empty string used for
				// null, can be stored without conversion.
				column.DataType = typeof(object);
				column.AllowDBNull = !fieldInfo.IsRequired;
				dataColumns[i] = column;
			}
			
			return dataColumns;
		}
		/*	 从数据源检索出符合分页条件的数据结果集并返回包含结果集的DataTable对象。
			*/
		public System.Data.DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage) {
			DataTable table = this.Table.Clone();
			int startedIndex = lowerPageBoundary;
			// A boundary at or past the record count yields a schema-only page; e.g.
			// lowerPageBoundary 100 on a 100-record set returns an empty table.
			if (startedIndex < this.Recordset.RecordCount) {
				this.FillPageOfData(table, this.Recordset, startedIndex, rowsPerPage);
			}
			return table;
		}
		private void FillPageOfData(DataTable table, Recordset recordset, int startedIndex, int length) {
			if (!recordset.MoveTo(startedIndex)) {
				throw new IndexOutOfRangeException(string.Format("Recordset.MoveTo({0})失败", startedIndex));
			}
			int recordCount = 0;
			// Once MoveTo succeeds, the do-while adds at least one row, even when length is 0. It
			// then stops after length rows or at end of file; e.g. start 90, length 20 on 95
			// records gives 5 rows.
			do {
				object[] aRowValues = this.GetARecordValues(recordset);
				table.Rows.Add(aRowValues);
				recordset.MoveNext();
				recordCount++;
			} while (recordCount < length && !recordset.IsEOF);
		}
		private object[] GetARecordValues(Recordset recordset) {
			FieldInfos fieldInfos = recordset.GetFieldInfos();
			object[] recordValues = new object[fieldInfos.Count];
			for (int i = 0; i < recordValues.Length; i++) {
				object value = recordset.GetFieldValue(i);
				// Null field values become empty strings in the page rather than DBNull.
				if (value == null) {
					value = string.Empty;
				}
				recordValues[i] = value;
			}
			return recordValues;
		}
		/// <summary>
		/// 更新数据
		/// </summary>
		/// <param name="rowIndex">行索引</param>
		/// <param name="columnIndex">列索引</param>
		/// <param name="newValue">值</param>
		/// <param name="resultValue">修改后检索到的值</param>
		/// <returns>成功返回true,否则返回false.</returns>
		public bool UpdateDataProxy(int rowIndex, int columnIndex, object newValue, out object resultValue) {
			bool success = false;
			resultValue = newValue;
			// rowIndex is zero-based for MoveTo, while the message reports it one-based.
			if (!this.m_recordset.MoveTo(rowIndex)) {
				throw new ArgumentOutOfRangeException(string.Format("索引{0}超出soRecordset的范围", (rowIndex + 1)));
			} else {
				if (this.m_recordset.IsReadOnly) {
					throw new ReadOnlyException("该记录集的IsReadOnly属性为true,尝试更新失败");
				}
				// Edit must succeed before SetFieldValue, and Update commits the change; failure
				// at either step throws instead of returning false.
				if (this.m_recordset.Edit() == false)
				{
					throw new Exception("尝试对recordset锁定失败,无法完成更新操作");
				}
				// Fields are addressed by the DataTable column name, which GetDataColumns set to
				// the field name, so columnIndex follows the recordset's field order.
				success = this.m_recordset.SetFieldValue(this.Columns[columnIndex].ColumnName, newValue);
				if (this.m_recordset.Update() == false)
				{
					throw new Exception("尝试修改Recordset失败");
				}
				// The value is reread after Update so the caller sees what the recordset stored;
				// the return value reports only whether SetFieldValue accepted the new value.
				resultValue = this.m_recordset.GetFieldValue(this.Columns[columnIndex].ColumnName);
			}
			return success;
		}
	}
}
