using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 取得所有字段的结果类。
	/// </summary>
	[Serializable]
	public class GetFieldsResult : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 所有字段的数组。
		/// </summary>
		public Field[] Fields;

		/// <summary>
		/// 表示取得所有字段是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 取得所有字段的信息。失败的错误信息。
		/// </summary>
		public string Message;

		#endregion

		#region 构造函数

		/// <summary>
		/// 取得所有字段的结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示取得所有字段是否成功。</param>
		/// <param name="fields">取得的字段数组。</param>
		/// <param name="message">取得所有字段的信息。</param>
		public GetFieldsResult(bool succeed, Field[] fields, string message)
		{
			this.Succeed = succeed;
			this.Fields = fields;
			this.Message = message;
		}

		/// <summary>
		/// 取得所有字段的结果类的构造函数。
		/// </summary>
		/// <param name="succeed">表示取得所有字段是否成功。</param>
		/// <param name="fields">取得的字段数组。</param>
		public GetFieldsResult(bool succeed, Field[] fields)
		{
			// Message stays null here, so consumers of a failed result may get no error text.
			this.Fields = fields;
			this.Succeed = succeed;
		}

		/// <summary>
		/// 取得所有字段的结果类的构造函数。
		/// </summary>
		public GetFieldsResult()
		{
		}

		#endregion

		#region 实现ISerializable接口

		private GetFieldsResult(SerializationInfo info, StreamingContext context)
		{
			// A null Fields array survives the round trip as null, not as an empty array, so
			// readers must check for null.
			this.Fields = (Field[])info.GetValue("F", typeof(Field[]));
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
		}

		/// <summary>
		/// Key order does not matter to SerializationInfo; only the key names must match the
		/// constructor.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("F", this.Fields);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
		}
		#endregion
	}
}
