using System;
using System.Runtime.Serialization;
using PermissionAction = System.Security.Permissions.SecurityAction;
using PermissionSet = System.Security.Permissions.SecurityPermissionAttribute;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 身份验证信息类。
	/// </summary>
	[Serializable]
	public sealed class UserInfo : ISerializable
	{
		/// <summary>
		/// 用户 ID。
		/// </summary>
		public string UserID;

		/// <summary>
		/// UserInfo 类型的复制构造函数
		/// </summary>
		/// <param name="userInfo">用于复制构造的源</param>
		public UserInfo(UserInfo userInfo)
		{
			this.UserID = userInfo.UserID;
		}

		/// <summary>
		/// 默认构造函数
		/// </summary>
		public UserInfo()
		{
			// Starts empty rather than null, which keeps GetHashCode from throwing for default
			// instances.
			this.UserID = string.Empty;
		}

		#region ISerializable 成员
		[PermissionSet(PermissionAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("U", this.UserID);
		}

		private UserInfo(SerializationInfo info, StreamingContext context)
		{
			this.UserID = info.GetString("U");
		}

		#endregion

		#region 从Object继承的方法

		/// <summary>
		/// 判断两个对象是否相等
		/// </summary>
		/// <param name="obj">要比较的对象</param>
		/// <returns>若两个对象相等，则返回 true ， 否则返回 false </returns>
		public override bool Equals(object obj)
		{
			// Reference check first, so an object always equals itself, even with a null UserID.
			if (Object.ReferenceEquals(this, obj))
			{
				return true;
			}
			UserInfo other = obj as UserInfo;
			if (other == null)
			{
				return false;
			}
			// Ordinal string comparison; two null IDs count as equal.
			if (other.UserID != this.UserID)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 获取哈希值
		/// </summary>
		/// <returns>UserID 的哈希值</returns>
		public override int GetHashCode()
		{
			// Throws when UserID is null, which can happen through the copy constructor or
			// deserialization. Equal objects share a UserID, so their hash codes agree.
			return UserID.GetHashCode();
		}

		#endregion
	}
}
