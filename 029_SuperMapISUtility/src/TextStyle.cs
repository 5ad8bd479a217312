using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// TextStyle 类，设定文本样式的信息如文本对齐方式、文本背景色、字体名称、字体大小、前景色等。
	/// </summary>
	[Serializable]
	public sealed class TextStyle : ISerializable
	{
		#region 变量定义

		/// <summary>
		/// 文本对齐方式。
		/// </summary>
		public TextAlign Align;
		/// <summary>
		/// 文本背景色。
		/// </summary>
		public int BgColor;
		/// <summary>
		/// 文本颜色。
		/// </summary>
		public int Color;

		/// <summary>
		/// 指示文本是否固定显示大小 true 固定 false 不固定。
		/// </summary>
		public bool FixedSize;

		/// <summary>
		/// 当前 FixedSize为ture时的固定大小。
		/// </summary>
		public int FixedTextSize;

		/// <summary>
		/// 字体高度。
		/// </summary>
		public double FontHeight;
		/// <summary>
		/// 字体宽度。 -1-0根据字体高度自动设置，大于0表示设置的字体宽度。
		/// </summary>
		public double FontWidth;
		/// <summary>
		/// 字体名称，如仿宋、黑体等等。
		/// </summary>
		public string FontName;
		/// <summary>
		/// 指示字体是否加粗为true 粗体 false 非粗体。
		/// </summary>
		public bool Bold;
		/// <summary>
		/// 指示字体是否为斜体为true 斜体 false 非斜体。
		/// </summary>
		public bool Italic;
		/// <summary>
		/// 指示是否设置阴影为true 阴影 false 无阴影。
		/// </summary>
		public bool Shadow;
		/// <summary>
		/// 指示是否设置空心为true 空心 false 无空心。
		/// </summary>
		public bool Stroke;
		/// <summary>
		/// 指示是否设置描边为 true 描边 false 无描边。
		/// </summary>
		public bool Outline;
		/// <summary>
		/// 指示是否设置透明背景为true 透明 false 不透明。
		/// </summary>
		public bool Transparent;
		/// <summary>
		/// 指示字体是否带下画线为true 带下画线 false 无下画线。
		/// </summary>
		public bool Underline;
		/// <summary>
		/// 顺时针旋转角度。
		/// </summary>
		public double Rotation;
		/// <summary>
		/// 字体呈现的角度。
		/// </summary>
		public double ItalicAngle;
		#endregion 变量定义

		#region 构造函数
		/// <summary>
		/// 初始化 TextStyle 类的新实例。
		/// </summary>
		public TextStyle()
		{
			// Only Transparent differs from its default. FontName starts null and Align starts at
			// the enum's zero value.
			this.Transparent = true;
		}

		/// <summary>
		/// 初始化 TextStyle 类的新实例。
		/// </summary>
		/// <param name="textStyle">要复制的 TextStyle 类对象。</param>
		public TextStyle(TextStyle textStyle)
		{
			// A null textStyle throws NullReferenceException. FontName is shared by reference,
			// which is harmless because strings are immutable. A new field must also go into
			// serialization, Equals and GetHashCode.
			this.Align = textStyle.Align;
			this.BgColor = textStyle.BgColor;
			this.Bold = textStyle.Bold;
			this.Color = textStyle.Color;
			this.FixedSize = textStyle.FixedSize;
			this.FixedTextSize = textStyle.FixedTextSize;
			this.FontHeight = textStyle.FontHeight;
			this.FontName = textStyle.FontName;
			this.FontWidth = textStyle.FontWidth;
			this.Italic = textStyle.Italic;
			this.ItalicAngle = textStyle.ItalicAngle;
			this.Outline = textStyle.Outline;
			this.Rotation = textStyle.Rotation;
			this.Shadow = textStyle.Shadow;
			this.Stroke = textStyle.Stroke;
			this.Transparent = textStyle.Transparent;
			this.Underline = textStyle.Underline;
		}

        /// <summary>
        /// TextStyle 类的GetObjectData方法
        /// </summary>
        /// <param name="info">包含序列化信息的 SerializationInfo 对象。</param>
        /// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Align is stored as the enum object and read back with GetValue, unlike Style, which
			// stores its enum as an int.
			info.AddValue("A", this.Align);
			info.AddValue("BC", this.BgColor);
			info.AddValue("B", this.Bold);
			info.AddValue("C", this.Color);
			info.AddValue("FS", this.FixedSize);
			info.AddValue("FTS", this.FixedTextSize);
			info.AddValue("FH", this.FontHeight);
			// FontName may be null here.
			info.AddValue("FN", this.FontName);
			info.AddValue("FW", this.FontWidth);
			info.AddValue("I", this.Italic);
			info.AddValue("IA", this.ItalicAngle);
			info.AddValue("O", this.Outline);
			info.AddValue("R", this.Rotation);
			info.AddValue("S", this.Shadow);
			info.AddValue("ST", this.Stroke);
			info.AddValue("T", this.Transparent);
			info.AddValue("U", this.Underline);
		}

		/// <summary>
		/// TextStyle类的ISerializable构造函数
		/// </summary>
		/// <param name="info">包含序列化信息的 SerializationInfo 对象。</param>
		/// <param name="context">序列化期间使用的 StreamingContext 对象。</param>
		private TextStyle(SerializationInfo info, StreamingContext context)
		{
			// The key letters must match GetObjectData; "BC" and "C" are separate keys for BgColor
			// and Color.
			this.Align = (TextAlign)info.GetValue("A", typeof(TextAlign));
			this.BgColor = info.GetInt32("BC");
			this.Bold = info.GetBoolean("B");
			this.Color = info.GetInt32("C");
			this.FixedSize = info.GetBoolean("FS");
			this.FixedTextSize = info.GetInt32("FTS");
			this.FontHeight = info.GetDouble("FH");
			this.FontName = info.GetString("FN");
			this.FontWidth = info.GetDouble("FW");
			this.Italic = info.GetBoolean("I");
			this.ItalicAngle = info.GetDouble("IA");
			this.Outline = info.GetBoolean("O");
			this.Rotation = info.GetDouble("R");
			this.Shadow = info.GetBoolean("S");
			this.Stroke = info.GetBoolean("ST");
			this.Transparent = info.GetBoolean("T");
			this.Underline = info.GetBoolean("U");
		}
		#endregion 构造函数

		#region override
		/// <summary>
		/// 判断此 TextStyle 类和指定的对象是否相同。
		/// </summary>
		/// <param name="obj">指定的对象值。</param>
		/// <returns>true 相同 false不相同。</returns>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			TextStyle textStyleTemp = obj as TextStyle;
			if (textStyleTemp == null)
			{
				return false;
			}

			if (textStyleTemp.Align != this.Align)
			{
				return false;
			}
			if (textStyleTemp.BgColor != this.BgColor)
			{
				return false;
			}
			if (textStyleTemp.Bold != this.Bold)
			{
				return false;
			}
			if (textStyleTemp.Color != this.Color)
			{
				return false;
			}
			if (textStyleTemp.FixedSize != this.FixedSize)
			{
				return false;
			}
			if (textStyleTemp.FixedTextSize != this.FixedTextSize)
			{
				return false;
			}
			// Exact double comparison, as with the other double fields.
			if (textStyleTemp.FontHeight != this.FontHeight)
			{
				return false;
			}
			// The string operator compares contents case-sensitively, and two null names compare
			// equal.
			if (textStyleTemp.FontName != this.FontName)
			{
				return false;
			}
            if (textStyleTemp.FontWidth != this.FontWidth)
            {
                return false;
            }
			if (textStyleTemp.Italic != this.Italic)
			{
				return false;
			}
			if (textStyleTemp.ItalicAngle != this.ItalicAngle)
			{
				return false;
			}
			if (textStyleTemp.Outline != this.Outline)
			{
				return false;
			}
			if (textStyleTemp.Rotation != this.Rotation)
			{
				return false;
			}
			if (textStyleTemp.Shadow != this.Shadow)
			{
				return false;
			}
			if (textStyleTemp.Stroke != this.Stroke)
			{
				return false;
			}
			if (textStyleTemp.Transparent != this.Transparent)
			{
				return false;
			}
			if (textStyleTemp.Underline != this.Underline)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 取得该类对象的HashCode
		/// </summary>
		/// <returns>返回该类的HashCode</returns>
		public override int GetHashCode()
		{
			// A null FontName contributes 0, so hashing never calls a method on null.
			int fontNameHashCode = 0;
			if (this.FontName != null)
			{
				fontNameHashCode = this.FontName.GetHashCode();
			}
			return this.Align.GetHashCode()
				^ this.BgColor
				^ this.Bold.GetHashCode()
				^ this.Color
				^ this.FixedSize.GetHashCode()
				^ this.FixedTextSize
				^ this.FontHeight.GetHashCode()
				^ fontNameHashCode
				^ this.FontWidth.GetHashCode()
				^ this.Italic.GetHashCode()
				^ this.ItalicAngle.GetHashCode()
				^ this.Outline.GetHashCode()
				^ this.Rotation.GetHashCode()
				^ this.Shadow.GetHashCode()
				^ this.Stroke.GetHashCode()
				^ this.Transparent.GetHashCode()
				^ this.Underline.GetHashCode();
		}
		#endregion override
	}

}
