using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Globalization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 描述地球表面位置的类型。
	/// 该结构体包含了一个点的经纬度信息，是从球体地表模型经过坐标转换而来的。
	/// </summary>
	[Serializable]
	public sealed class LatLong : ISerializable
	{
		#region 变量定义
		/// <summary>
		/// 该结构体对应的点的纬度值。
		/// </summary>
		public double X;
		/// <summary>
		/// 该结构体对应的点的经度值。
		/// </summary>
		public double Y;
		#endregion 变量定义

		#region 构造函数
		/// <summary>
		/// 初始化 LatLong 类的新实例。
		/// </summary>
		public LatLong()
		{ }

		/// <summary>
		/// 初始化 LatLong 类的新实例。
		/// </summary>
		/// <param name="x">地球表面此位置的纬度。</param>
		/// <param name="y">地球表面此位置的经度。</param>
		public LatLong(double x, double y)
		{
			// No range check; any double is accepted for either field.
			this.X = x;
			this.Y = y;
		}

		/// <summary>
		/// 初始化 LatLong 类的新实例。
		/// </summary>
		/// <param name="latLong">需要复制的对象。</param>
		public LatLong(LatLong latLong)
			: this(latLong.X, latLong.Y)
		{ }

		/// <summary>
		/// 此 LatLong 对象的 GetObjectData 方法。
		/// </summary>
		/// <param name="info">将序列化有关此对象的信息所需的序列化信息的 SerializationInfo 对象。</param>
		/// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The keys "X" and "Y" must match the deserialization constructor.
			info.AddValue("X", this.X);
			info.AddValue("Y", this.Y);
		}

		/// <summary>
		/// LatLong 的ISerializable构造函数
		/// </summary>
		/// <param name="info">包含序列化信息的 SerializationInfo 对象。</param>
		/// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
		private LatLong(SerializationInfo info, StreamingContext context)
		{

			this.X = info.GetDouble("X");
			this.Y = info.GetDouble("Y");
		}
		#endregion 构造函数

		#region override
		/// <summary>
		/// 判断当前纬度和指定的对象是否相同。
		/// </summary>
		/// <param name="obj">指定的对象值。</param>
		/// <returns>如果当前纬度和指定的对象相同，则返回 true ，否则返回 false 。</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(obj, this))
			{
				return true;
			}
			LatLong tempLatLong = obj as LatLong;
			if (tempLatLong == null)
			{
				return false;
			}
			// Exact comparison with no tolerance, unlike MapRect.Equals.
			if (tempLatLong.X == this.X && tempLatLong.Y == this.Y)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 返回该结构体的哈希值。
		/// </summary>
		/// <returns>返回该结构体的哈希值。</returns>
		public override int GetHashCode()
		{
			// XOR gives the same hash when X and Y are swapped. This is allowed, because only
			// equal objects must hash alike.
			return (this.X.GetHashCode() ^ this.Y.GetHashCode());
		}

		/// <summary>
		/// 返回表示该点的纬度与经度的字符串。
		/// </summary>
		/// <returns>返回表示该点的纬度与经度的字符串。</returns>
		public override string ToString()
		{
			// Invariant round-trip format, X then Y, e.g. "1.5,2.25".
			return this.X.ToString("R", NumberFormatInfo.InvariantInfo) + "," + this.Y.ToString("R", NumberFormatInfo.InvariantInfo);
		}
		#endregion override
	}

}
