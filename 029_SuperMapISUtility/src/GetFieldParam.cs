/*
 * Names a dataset and a field within it for a field lookup. Both strings round-trip through custom
 * serialization under keys "L" and "F", which must stay the same in both methods.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 取字段结构参数类。
	/// </summary>
	[Serializable]
	public class GetFieldParam : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 被获取字段的数据集名称。
		/// </summary>
		public string Dataset;

		/// <summary>
		/// 被获取字段的名称。
		/// </summary>
		public string FieldName;

		#endregion

		#region 构造函数

		/// <summary>
		/// 构造取字段结构参数类。
		/// </summary>
		public GetFieldParam()
		{
		}

		#endregion

		#region 实现ISerializable接口

		private GetFieldParam(SerializationInfo info, StreamingContext context)
		{
			this.Dataset    = info.GetString("L");
			this.FieldName  = info.GetString("F");
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("L", this.Dataset);
			info.AddValue("F", this.FieldName);
		}
		#endregion
	}
}
