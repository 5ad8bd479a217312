/*
 * Wraps a full query response: a rendered map image, the total number of matching objects, one
 * Recordset per queried layer and a custom response string. CurrentCount adds up the records
 * actually present in this page. ToDataSet turns each Recordset into a DataTable through
 * Recordset.ToDataTable. Custom serialization stores the four fields under single-letter keys,
 * read back by a protected constructor that subclasses can chain to.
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
	/// 查询结果集类。查询结果集中含有渲染后的图片信息、查询结果列表和自定义信息。
	/// </summary>
	[Serializable]
	public class ResultSet : ISerializable 
	{
		#region 字段

		/// <summary>
		/// 图层信息。
		/// </summary>
		public MapImage MapResult;

		/// <summary>
		/// 可查询的空间对象总数。
		/// </summary>
		public int TotalCount;


		/// <summary>
		/// 查询对象的信息数组。
		/// </summary>
		public Recordset[] Recordsets;

		/// <summary>
		/// 自定义查询信息，每次返回修改自定义查询信息。
		/// </summary>
		public string CustomResponse;

		#endregion


		/// <summary>
		/// 默认构造函数。
		/// </summary>
		public ResultSet()
		{
		}

		/// <summary>
		/// 获取当前页有记录总数。
		/// </summary>
		public int CurrentCount
		{
			get
			{
				// TotalCount can be larger than this value, because this counts only records
				// delivered in the current page. For example, recordsets holding 3 and 5 records,
				// plus one null entry, give 8.
				if (this.Recordsets != null && this.Recordsets.Length > 0)
				{
					int currentCount = 0;
					foreach (Recordset recordset in this.Recordsets)
					{
						// A null recordset or one with null Records counts as zero, so neither one
						// throws.
						currentCount += (recordset == null || recordset.Records == null) ? 0 : recordset.Records.Length;
					}
					return currentCount;
				}
				return 0;
			}
		}

		/// <summary>
		/// 以 Dataset 的形式返回查询集的各记录集中的记录。
		/// </summary>
		/// <returns>返回表示查询结果集的 DataSet 对象。</returns>
		public DataSet ToDataSet()
		{			
			DataSet dataSet = new DataSet();
			dataSet.Locale = CultureInfo.InvariantCulture;
			// A null Recordsets array gives null rather than an empty DataSet.
			if (this.Recordsets != null)
			{
				for (int i = 0; i < this.Recordsets.Length; i++)
				{
					// Each table is named after its layer, and DataSet requires table names to be
					// unique, so two recordsets with the same LayerName cannot both be added.
					// Centre columns are never included here.
					DataTable dataTable = this.Recordsets[i].ToDataTable();
					dataSet.Tables.Add(dataTable);
				}
				return dataSet;

			}
			return null;
		}

		#region ISerializable 成员
		[PermissionSet(PermissionAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys "C", "M", "R" and "T" must stay the same as those read in the protected
			// deserialization constructor.
			info.AddValue("C", this.CustomResponse);
			info.AddValue("M", this.MapResult);
			info.AddValue("R", this.Recordsets);
			info.AddValue("T", this.TotalCount);
		}

		protected ResultSet(SerializationInfo info, StreamingContext context)
		{
			this.CustomResponse = info.GetString("C");
			this.MapResult = (MapImage)info.GetValue("M", typeof(MapImage));
			this.Recordsets = (Recordset[])info.GetValue("R", typeof(Recordset[]));
			this.TotalCount = info.GetInt32("T");
		}

		#endregion
	}
}
