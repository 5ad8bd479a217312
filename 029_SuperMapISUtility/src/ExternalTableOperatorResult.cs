/*
 * Carries the outcome of an operation on an external table: the table name, a success flag and a
 * message. There are three constructors: full, without message, and empty. Custom serialization
 * writes the three fields under single-letter keys, and the private constructor reads them back,
 * so the keys in both places must match.
 */
using System;
using System.Runtime.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 外部数据表操作结果类。
	/// </summary>
	[Serializable]
	public class ExternalTableOperatorResult : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 操作的外部数据表名称。
		/// </summary>
		public string ExternalTableName;

		/// <summary>
		/// 外部数据表操作是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 外部数据表操作失败原因。
		/// </summary>
		public string Message;

		#endregion

		#region 构造函数

		/// <summary>
		/// 外部数据表操作结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示外部数据表操作是否成功。</param>
		/// <param name="externalTableName">操作的外部数据表名称。</param>
		/// <param name="message">外部数据表操作失败的原因。</param>
		public ExternalTableOperatorResult(bool succeed, string externalTableName, string message)
		{
			this.Succeed = succeed;
			this.ExternalTableName = externalTableName;
			this.Message = message;
		}

		/// <summary>
		/// 外部数据表操作结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示外部数据表操作是否成功。</param>
		/// <param name="externalTableName">操作的外部数据表名称。</param>
		public ExternalTableOperatorResult(bool succeed, string externalTableName)
		{
			// This constructor leaves Message null, which the serialization round-trip preserves.
			this.ExternalTableName = externalTableName;
			this.Succeed = succeed;
		}

		/// <summary>
		/// 外部数据表操作结果类的构造函数。
		/// </summary>
		public ExternalTableOperatorResult()
		{
		}

		#endregion

		#region 实现ISerializable接口

		/// <summary>
		/// Keys "E", "S" and "M" are looked up by name, so the reading order here does not need to
		/// match the writing order in GetObjectData.
		/// </summary>
		private ExternalTableOperatorResult(SerializationInfo info, StreamingContext context)
		{
			this.ExternalTableName = info.GetString("E");
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("E", this.ExternalTableName);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
		}
		#endregion
	}
}
