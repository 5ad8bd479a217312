using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 对记录集编辑的结果类。
	/// </summary>
	[Serializable]
	public sealed class EditResult : ISerializable
	{
		#region 字段

		/// <summary>
		/// 表示编辑是否成功
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 表示成功更新的记录的ID
		/// </summary>
		public int[] IDs;

		/// <summary>
		/// 表示成功更新的记录的覆盖范围
		/// </summary>
		public MapRect Bounds;

		/// <summary>
		/// 表示更新编辑的信息
		/// </summary>
		public string Message;

		#endregion

		#region 构造函数

		private EditResult()
		{
		}

        /// <summary>
        /// 编辑的结果类的构造函数
        /// </summary>
        /// <param name="succeed">表示编辑是否成功。</param>
        /// <param name="ids">成功更新的记录的ID。</param>
        /// <param name="bounds">成功更新的记录的覆盖范围。</param>
        /// <param name="message">更新编辑的信息。</param>
		public EditResult(bool succeed, int[] ids, MapRect bounds, string message)
		{
			this.Succeed = succeed;
			this.IDs = ids;
			this.Bounds = bounds;
			this.Message = message;
		}
        
        /// <summary>
        /// 编辑的结果类的构造函数
        /// </summary>
        /// <param name="editResult">用于复制构造的源。</param>
		public EditResult(EditResult editResult)
			: this(editResult.Succeed, editResult.IDs, editResult.Bounds, editResult.Message)
		{
		}

		#endregion
		
		#region public

		/// <summary>
		/// 返回编辑结果的字符串表示。
		/// </summary>
		/// <returns>包含是否成功、更新的记录数、覆盖范围和信息的字符串。</returns>
		public override string ToString()
		{
			// IDs or Bounds may be null; the copy constructor and the
			// deserializer can both produce such instances.
			return this.Succeed + ", "
				+ (this.IDs == null ? 0 : this.IDs.Length) + " entities updated"
				+ ", Bounds: " + this.Bounds
				+ "," + this.Message;
		}
		#endregion

		#region ISerializable Members
		/// <summary>
		/// 序列化函数
		/// </summary>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The declared type is given explicitly, so a null Bounds is still recorded as
			// MapRect.
			info.AddValue("B", this.Bounds, typeof(MapRect));
			info.AddValue("I", this.IDs);
			info.AddValue("S", this.Succeed);
			info.AddValue("M", this.Message);
		}

		/// <summary>
		/// Keys must match GetObjectData; a missing key throws SerializationException.
		/// </summary>
		private EditResult(SerializationInfo info, StreamingContext context)
		{
			this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
			this.IDs = (int[])info.GetValue("I", typeof(int[]));
			this.Succeed = info.GetBoolean("S");
			this.Message = info.GetString("M");
		}	
		#endregion
	}
}
