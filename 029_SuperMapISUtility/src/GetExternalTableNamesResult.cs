/*
 * Reports the names of the external tables found, plus a success flag and a message. The
 * constructors set all three fields, omit the message, or set nothing, so the array and message
 * may be null. Custom serialization uses keys "E", "S" and "M" in GetObjectData and in the private
 * deserialization constructor, and those two must stay in step.
 */
using System;
using System.Runtime.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 取得所有外部数据表名称的结果类。
	/// </summary>
	[Serializable]
	public class GetExternalTableNamesResult : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 外部数据表名称数组。
		/// </summary>
		public string[] ExternalTableNames;

		/// <summary>
		/// 表示取得所有外部数据表是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 取得所有外部数据表的信息。保存取得所有外部数据表失败的原因。
		/// </summary>
		public string Message;

		#endregion

		#region 构造函数

		/// <summary>
		/// 取得所有外部数据表名称的结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示取得所有外部数据表是否成功。</param>
		/// <param name="externalTableNames">取得的外部数据表数组。</param>
		/// <param name="message">取得所有外部数据表的信息。</param>
		public GetExternalTableNamesResult(bool succeed,string[] externalTableNames, string message)
		{
			this.Succeed = succeed;
			this.ExternalTableNames = externalTableNames;
			this.Message = message;
		}

		/// <summary>
		/// 取得所有外部数据表名称的结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示取得所有外部数据表是否成功。</param>
		/// <param name="externalTableNames">取得的外部数据表数组。</param>
		public GetExternalTableNamesResult(bool succeed,string[] externalTableNames)
		{
			// Message stays null here, and ExternalTableNames is stored as given without copying,
			// so the caller's array is shared.
			this.ExternalTableNames = externalTableNames;
			this.Succeed = succeed;
		}

		/// <summary>
		/// 取得所有外部数据表名称的结果类的构造函数。
		/// </summary>
		public GetExternalTableNamesResult()
		{
		}

		#endregion

		#region 实现ISerializable接口

		private GetExternalTableNamesResult(SerializationInfo info, StreamingContext context)
		{
			// The array is read back with an explicit string[] type, which matches what
			// GetObjectData stored under "E".
			this.ExternalTableNames = (string[])info.GetValue("E", typeof(string[]));
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("E", this.ExternalTableNames);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
		}
		#endregion
	}
}
