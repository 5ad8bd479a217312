using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 取一个字段后返回的数据结果类。
	/// </summary>
	[Serializable]
	public class GetFieldResult : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 取一个字段后返回的字段。
		/// </summary>
		public Field Field;

		/// <summary>
		///  表示取一个字段是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 字段的信息。
		/// </summary>
		public string Message;

		#endregion

		#region 构造函数
		/// <summary>
		///  取一个字段后返回的数据结果类，用于构造 GetFieldResult 类的新实例。
		/// </summary>
		/// <param name="succeed">表示取一个字段是否成功。</param>
		/// <param name="field">取得的字段。</param>
		/// <param name="message">字段的信息。</param>
		public GetFieldResult(bool succeed, Field field, string message)
		{
			this.Succeed = succeed;
			this.Field = field;
			this.Message = message;
		}

		/// <summary>
		/// 取字段结结果的构造函数。
		/// </summary>
		/// <param name="succeed">表示取一个字段是否成功。</param>
		/// <param name="field">取得的字段。</param>
		public GetFieldResult(bool succeed, Field field)
		{
			// Message is left null by this overload.
			this.Field = field;
			this.Succeed = succeed;
		}
		#endregion

		/// <summary>
		/// 取字段结结果的构造函数。
		/// </summary>
		private GetFieldResult()
		{
		}

		#region 实现ISerializable接口
		/// <summary>
		/// 对象的反序列化构造函数
		/// </summary>
		private GetFieldResult(SerializationInfo info, StreamingContext context)
		{
			// Field must itself be serializable, because it is stored as an object graph under key
			// "F".
			this.Field = (Field)info.GetValue("F", typeof(Field));
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
		}

		/// <summary>
		/// Message is written even when it is null, so GetString("M") on the reading side returns
		/// null and does not throw.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("F", this.Field);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
		}

		#endregion
	}
}
