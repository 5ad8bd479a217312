using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 数据集字段操作的结果类。
	/// </summary>
	[Serializable]
	public class FieldOperateResult : ISerializable
	{
		#region 公共字段

		/// <summary>
		/// 输出字段名。
		/// </summary>
		public string OutField;

		/// <summary>
		/// 表示添加的字段是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 添加的字段信息。
		/// </summary>
		public string Message;
		
		/// <summary>
		/// 设置字段的值的范围
		/// </summary>
		public MapRect Bounds;

		/// <summary>
		/// 字段操作的结果类的构造数。
		/// </summary>
		/// <param name="succeed">表示添加的字段是否成功。</param>
		/// <param name="outField">输出字段名。</param>
		/// <param name="bounds">字段的值的范围。</param>
		/// <param name="message">添加的字段信息。</param>
		public FieldOperateResult(bool succeed, string outField, MapRect bounds, string message)
		{
			// Bounds is only set by this overload; the other constructors leave it null.
			this.Succeed = succeed;
			this.OutField = outField;
			this.Message = message;
			this.Bounds = bounds;
		}
		
		/// <summary>
		/// 字段操作的结果类的构造数。
		/// </summary>
		/// <param name="succeed">表示添加的字段是否成功。</param>
		/// <param name="outField">输出字段名。</param>
		/// <param name="message">添加的字段信息。</param>
		public FieldOperateResult(bool succeed, string outField, string message)
		{
			this.Succeed = succeed;
			this.OutField = outField;
			this.Message = message;
		}

		/// <summary>
		/// 字段操作的结果类的构造数。
		/// </summary>
		/// <param name="succeed">表示添加的字段是否成功。</param>
		/// <param name="outField">输出字段名。</param>
		public FieldOperateResult(bool succeed, string outField)
		{
			this.OutField = outField;
			this.Succeed = succeed;
		}
		/// <summary>
		/// Private parameterless constructor, so callers always supply at least the success flag
		/// and output field.
		/// </summary>
		private FieldOperateResult()
		{
		}

		#endregion

		#region 实现ISerializable接口

		/// <summary>
		/// Deserialization constructor; the keys read here must match the ones written in
		/// GetObjectData, or data written by one side cannot be read by the other.
		/// </summary>
		private FieldOperateResult(SerializationInfo info, StreamingContext context)
		{
			this.OutField = info.GetString("O");
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
			this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
		}

		/// <summary>
		/// Writes all four fields every time, including a null Message or Bounds, so the
		/// deserializing constructor can read each key without checking for it.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("O", this.OutField);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
			info.AddValue("B", this.Bounds);
		}
		#endregion
	}
}
