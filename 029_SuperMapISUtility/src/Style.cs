/*
 * Holds brush, pen and point-symbol drawing settings as fifteen public fields. The default
 * constructor sets both brush colors to 16777215, makes the brush background transparent, sets the
 * opaque rate to 100 and the pen width to 1, and leaves the other fields at zero. The copy
 * constructor duplicates every field. Custom serialization writes each field under a short key and
 * reads it back under the same key, and Equals and GetHashCode cover the same fifteen fields, so
 * equal styles hash alike.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// Style 类，设定样式的信息如画刷的形式、颜色，画笔的颜色、形式、宽度以及点状符号的旋转角度、大小、形式。
	/// </summary>
	[Serializable]
	public sealed class Style : ISerializable
	{
		#region 变量定义
		/// <summary>
		/// 画刷背景色。
		/// </summary>
		public int BrushBackColor;
		/// <summary>
		/// 布尔值，指示是否透明，为 true 表示透明，为 false 表示不透明
		/// </summary>
		public bool BrushBackTransparent;
		/// <summary>
		/// 画刷颜色。
		/// </summary>
		public int BrushColor;
		/// <summary>
		/// 渐变角度，指该渐变在水平方向上偏移的角度，范围是[0,360]
		/// </summary>
		public double BrushGradientAngle;
		/// <summary>
		/// 获取或设置水平偏移量，相对图形的中心点，取值范围[-50, 50]
		/// </summary>
		public int BrushGradientCenterOffsetX;
		/// <summary>
		/// 获取或设置垂直偏移量，相对图形的中心点，取值范围[-50, 50]。
		/// </summary>
		public int BrushGradientCenterOffsetY;
		/// <summary>
		/// 渐变类型。
		/// </summary>
		public BrushGradientMode BrushGradientMode;
		/// <summary>
		/// 不透明度。
		/// </summary>
		public int BrushOpaqueRate;
		/// <summary>
		/// 画刷风格。
		/// </summary>
		public int BrushStyle;
		/// <summary>
		/// 画笔颜色。
		/// </summary>
		public int PenColor;
		/// <summary>
		/// 画笔风格。
		/// </summary>
		public int PenStyle;
		/// <summary>
		/// 画笔宽度。
		/// </summary>
		public int PenWidth;
		/// <summary>
		/// 获取或设置符号的顺时针旋转角度，取值范围[0, 360]
		/// </summary>
		public double SymbolRotation;
		/// <summary>
		/// 符号大小。
		/// </summary>
		public int SymbolSize;
		/// <summary>
		/// 符号风格。
		/// </summary>
		public int SymbolStyle;
		#endregion 变量定义

		#region 构造函数
		/// <summary>
		/// 初始化 Style 类的新实例。
		/// </summary>
		public Style()
		{
			// Only these five fields get non-zero defaults; the rest, BrushGradientMode included,
			// start at zero or false.
			BrushBackColor = 16777215;
			BrushBackTransparent = true;
			BrushColor = 16777215;
			BrushOpaqueRate = 100;

			PenWidth = 1;
		}

		/// <summary>
		/// 初始化 Style 类的新实例。
		/// </summary>
		/// <param name="style">要复制的 Style 类对象。</param>
		public Style(Style style)
		{
			// A field-by-field copy of all fifteen values; a null style throws
			// NullReferenceException on the first read. Adding a field means updating this copy,
			// both serialization members, Equals and GetHashCode together.
			this.BrushBackColor = style.BrushBackColor;
			this.BrushBackTransparent = style.BrushBackTransparent;
			this.BrushColor = style.BrushColor;
			this.BrushGradientAngle = style.BrushGradientAngle;
			this.BrushGradientCenterOffsetX = style.BrushGradientCenterOffsetX;
			this.BrushGradientCenterOffsetY = style.BrushGradientCenterOffsetY;
			this.BrushGradientMode = style.BrushGradientMode;
			this.BrushOpaqueRate = style.BrushOpaqueRate;
			this.BrushStyle = style.BrushStyle;
			this.PenColor = style.PenColor;
			this.PenStyle = style.PenStyle;
			this.PenWidth = style.PenWidth;
			this.SymbolRotation = style.SymbolRotation;
			this.SymbolSize = style.SymbolSize;
			this.SymbolStyle = style.SymbolStyle;
		}

		/// <summary>
		/// Style 类的GetObjectData方法
		/// </summary>
		/// <param name="info">包含序列化信息的 SerializationInfo 对象。</param>
		/// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key here must match the one read in the deserialization constructor; renaming a
			// key stops data written under the old name from loading.
			info.AddValue("BBC", this.BrushBackColor);
			info.AddValue("BBT", this.BrushBackTransparent);
			info.AddValue("BC", this.BrushColor);
			info.AddValue("BGA", this.BrushGradientAngle);
			info.AddValue("BGCX", this.BrushGradientCenterOffsetX);
			info.AddValue("BGCY", this.BrushGradientCenterOffsetY);
			// The enum is stored as its int value and cast back when loaded.
			info.AddValue("BGM", (int)this.BrushGradientMode);
			info.AddValue("BOR", this.BrushOpaqueRate);
			info.AddValue("BS", this.BrushStyle);
			info.AddValue("PC", this.PenColor);
			info.AddValue("PS", this.PenStyle);
			info.AddValue("PW", this.PenWidth);
			info.AddValue("SR", this.SymbolRotation);
			info.AddValue("SS", this.SymbolSize);
			info.AddValue("SST", this.SymbolStyle);
		}

		/// <summary>
		/// Style类的ISerializable构造函数
		/// </summary>
		/// <param name="info">包含序列化信息的 SerializationInfo 对象。</param>
		/// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
		private Style(SerializationInfo info, StreamingContext context)
		{
			this.BrushBackColor = info.GetInt32("BBC");
			this.BrushBackTransparent = info.GetBoolean("BBT");
			this.BrushColor = info.GetInt32("BC");
			this.BrushGradientAngle = info.GetDouble("BGA");
			this.BrushGradientCenterOffsetX = info.GetInt32("BGCX");
			this.BrushGradientCenterOffsetY = info.GetInt32("BGCY");
			// The cast accepts any int, so a stored value with no matching BrushGradientMode
			// member still loads without error.
			this.BrushGradientMode = (BrushGradientMode)info.GetInt32("BGM");
			this.BrushOpaqueRate = info.GetInt32("BOR");
			this.BrushStyle = info.GetInt32("BS");
			this.PenColor = info.GetInt32("PC");
			this.PenStyle = info.GetInt32("PS");
			this.PenWidth = info.GetInt32("PW");
			this.SymbolRotation = info.GetDouble("SR");
			this.SymbolSize = info.GetInt32("SS");
			this.SymbolStyle = info.GetInt32("SST");
		}
		#endregion 构造函数

		#region override
		/// <summary>
		/// 判断此 Style 类和指定的对象是否相同。
		/// </summary>
		/// <param name="obj">指定的对象值。</param>
		/// <returns>布尔值，true 相同，false 不相同。</returns>
		public override bool Equals(object obj)
		{
			// A null obj fails the as-cast below and returns false, so no separate null check is
			// needed.
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			Style styleTemp = obj as Style;
			if (styleTemp == null)
			{
				return false;
			}

			// Fields are compared exactly, doubles included, with no tolerance like MapRect's, and
			// the first mismatch returns false.
			if (styleTemp.BrushBackColor != this.BrushBackColor)
			{
				return false;
			}
			if (styleTemp.BrushBackTransparent != this.BrushBackTransparent)
			{
				return false;
			}
			if (styleTemp.BrushColor != this.BrushColor)
			{
				return false;
			}
			if (styleTemp.BrushGradientAngle != this.BrushGradientAngle)
			{
				return false;
			}
			if (styleTemp.BrushGradientCenterOffsetX != this.BrushGradientCenterOffsetX)
			{
				return false;
			}
			if (styleTemp.BrushGradientCenterOffsetY != this.BrushGradientCenterOffsetY)
			{
				return false;
			}
			if (styleTemp.BrushGradientMode != this.BrushGradientMode)
			{
				return false;
			}
			if (styleTemp.BrushOpaqueRate != this.BrushOpaqueRate)
			{
				return false;
			}
			if (styleTemp.BrushStyle != this.BrushStyle)
			{
				return false;
			}
			if (styleTemp.PenColor != this.PenColor)
			{
				return false;
			}
			if (styleTemp.PenStyle != this.PenStyle)
			{
				return false;
			}
			if (styleTemp.PenWidth != this.PenWidth)
			{
				return false;
			}
			if (styleTemp.SymbolRotation != this.SymbolRotation)
			{
				return false;
			}
			if (styleTemp.SymbolSize != this.SymbolSize)
			{
				return false;
			}
			if (styleTemp.SymbolStyle != this.SymbolStyle)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 取得该类对象的HashCode
		/// </summary>
		/// <returns>返回该类的hashcode</returns>
		public override int GetHashCode()
		{
			// XOR of the same fifteen fields that Equals compares, so styles that Equals treats as
			// equal get the same hash; ints go in directly, and bool and double values go in
			// through their own GetHashCode.
			return this.BrushBackColor
				^ this.BrushBackTransparent.GetHashCode()
				^ this.BrushColor
				^ this.BrushGradientAngle.GetHashCode()
				^ this.BrushGradientCenterOffsetX
				^ this.BrushGradientCenterOffsetY
				^ (int)this.BrushGradientMode
				^ this.BrushOpaqueRate
				^ this.BrushStyle
				^ this.PenColor
				^ this.PenStyle
				^ this.PenWidth
				^ this.SymbolRotation.GetHashCode()
				^ this.SymbolSize
				^ this.SymbolStyle;
		}
		#endregion override
	}

}
