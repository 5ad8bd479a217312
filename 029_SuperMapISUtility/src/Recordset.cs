/*
 * Represents one layer's query result: an array of Record objects, plus parallel arrays of
 * returned field names, aliases and types, along with the layer ID and name. ToDataTable turns the
 * records into a DataTable with one column per returned field. It can optionally prepend two
 * centre-coordinate columns, and it fills each row positionally from the record's FieldValues.
 * Custom serialization writes six members under short keys that the protected constructor reads
 * back, so derived classes can also deserialize.
 */
using System;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using PermissionAction = System.Security.Permissions.SecurityAction;
using PermissionSet = System.Security.Permissions.SecurityPermissionAttribute;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 记录集对象，记录集中包含几何对象和属性信息。
	/// </summary>
	[Serializable]
	public class Recordset : ISerializable 
	{
		#region 字段

		/// <summary>
		/// 记录集。
		/// </summary>
		public Record[] Records;

		/// <summary>
		/// 返回结果中的属性字段。
		/// </summary>
		public string[] ReturnFields;

		/// <summary>
		/// 返回结果中的属性字段的别名。
		/// </summary>
		public string[] ReturnFieldAliases;

		/// <summary>
		/// 返回结果中的属性字段的类型。
		/// </summary>
		public FieldType[] ReturnFieldTypes;

		/// <summary>
		/// 图层的 ID 号。
		/// </summary>
		public int LayerID;

		/// <summary>
		/// 数据集名称。
		/// </summary>
		public string LayerName;

		#endregion



		/// <summary>
		/// 无参构造函数。
		/// </summary>
		public Recordset()
		{
		}

		#region ISerializable 成员
		[PermissionSet(PermissionAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("L", this.LayerID);
			info.AddValue("LN", this.LayerName);
			info.AddValue("R", this.Records);
			info.AddValue("RF", this.ReturnFields);
			info.AddValue("RFA", this.ReturnFieldAliases);
			info.AddValue("RFT", this.ReturnFieldTypes);
		}

		/// <summary>
		/// The constructor is protected rather than private, so a subclass can chain to it from its
		/// own deserialization constructor.
		/// </summary>
		protected Recordset(SerializationInfo info, StreamingContext context)
		{
			this.LayerID = info.GetInt32("L");
			this.LayerName = info.GetString("LN");
			this.Records = (Record[])info.GetValue("R", typeof(Record[]));
			this.ReturnFields = (string[])info.GetValue("RF", typeof(string[]));
			this.ReturnFieldAliases = (string[])info.GetValue("RFA", typeof(string[]));
			this.ReturnFieldTypes = (FieldType[])info.GetValue("RFT", typeof(FieldType[]));
		}

		/// <summary>
		/// 以 DataTable 的形式返回查询集对象
		/// </summary>
		/// <returns>DataTable对象 </returns>
		public DataTable ToDataTable()
		{
			return this.ToDataTableInternal(false);
		}

        /// <summary>
        /// 以 DataTable 的形式返回查询集对象
        /// </summary>
		/// <param name="needRecordCenterInfo">是否包含记录几何对象的中心信息，由于查询结果返回的字段决定，查询判断结果中没有中心信息字段。</param>
		/// <returns>DataTable对象</returns>
		public DataTable ToDataTable(bool needRecordCenterInfo)
		{
			return this.ToDataTableInternal(needRecordCenterInfo);
		}

		/// <summary>
		/// When Records is null or empty, no table is returned at all and the result is null,
		/// rather than an empty table.
		/// </summary>
		private DataTable ToDataTableInternal(bool needRecordCenterInfo)
		{
			DataTable dataTable = new DataTable();
			// Using the invariant culture keeps formatting and comparison of the table's values
			// independent of the server's regional settings.
			dataTable.Locale = CultureInfo.InvariantCulture;
			if (this.LayerName != null)
			{
				dataTable.TableName = this.LayerName;
			}
			else
			{
				dataTable.TableName = string.Empty;
			}
			if (this.Records != null && this.Records.Length > 0)
			{
				if (needRecordCenterInfo)
				{
					// These two columns come first, which is why the field values are shifted by
					// itemsOffset below. ReturnFields must not reuse these names, because
					// DataColumnCollection.Add rejects duplicate column names.
					DataColumn xDataColumn = new DataColumn("smCenterX");
					dataTable.Columns.Add(xDataColumn);
					DataColumn yDataColumn = new DataColumn("smCenterY");
					dataTable.Columns.Add(yDataColumn);
				}
				if (this.ReturnFields != null && this.ReturnFields.Length > 0)
				{
					for (int i = 0, length = this.ReturnFields.Length; i < length; i++)
					{
						string columnName = this.ReturnFields[i];
						DataColumn dataColumn = new DataColumn(columnName);
						dataTable.Columns.Add(dataColumn);
					}
				}

				// Each record's FieldValues are written by position. Value j therefore lands in
				// the column for ReturnFields[j], moved right by two when centre columns are
				// present. For example, with centre info, the third field value goes to column
				// index 4.
				for (int i = 0, rowCount = this.Records.Length; i < rowCount; i++)
				{
					DataRow dataRow = dataTable.NewRow();
					int itemsOffset = 0;
					if (needRecordCenterInfo)
					{
						dataRow[0] = this.Records[i].Center.X;
						dataRow[1] = this.Records[i].Center.Y;
						itemsOffset = 2;
					}
					if (this.Records[i].FieldValues != null)
					{
						for (int j = 0, itemCount = this.Records[i].FieldValues.Length; j < itemCount; j++)
						{
							// A record with fewer values than columns leaves the remaining cells
							// as DBNull, and a record with null FieldValues gets only the centre
							// cells.
							dataRow[j + itemsOffset] = this.Records[i].FieldValues[j];
						}
					}
					//加入行
					dataTable.Rows.Add(dataRow);
				}
				return dataTable;
			}
			dataTable = null;
			return null;
		} 
		#endregion
	}
}
