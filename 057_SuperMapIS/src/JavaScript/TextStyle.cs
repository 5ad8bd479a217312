using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// Client-side form of a text style. Alignment is carried as the integer value of TextAlign.
	/// </summary>
	public sealed class TextStyle
	{
		// 文本对齐风格
		public int align;
		// 背景颜色
		public int bgColor;
		// 文本颜色
		public int color;
		public bool fixedSize;
		public int fixedTextSize;
		// 文本高度
		public double fontHeight;
		// 文本宽度
		public double fontWidth;
		// 字体名
		public string fontName;
		// 是否黑体
		public bool bold;
		// 是否斜体
		public bool italic;
		// 是否有阴影
		public bool shadow;
		// 是否有描边
		public bool stroke;
		// 是否有外边框
		public bool outline;
		// 是否透明
		public bool transparent;
		// 是否有下划线
		public bool underline;
		public double rotation;
		public double italicAngle;
		/// <summary>
		/// Returns null for null input. Otherwise it copies every field one to one.
		/// </summary>
		public static TextStyle ConvertFrom( SuperMap.IS.Utility.TextStyle objectR )
		{
			TextStyle object2 =null;
			if(objectR != null)
			{
				object2 = new TextStyle();
				// Cast to int here and cast back to TextAlign in ConvertTo, so any stored
				// numbering must stay stable.
				object2.align = (int)objectR.Align;
				object2.bgColor = objectR.BgColor;
				object2.color = objectR.Color;
				

				object2.fixedSize = objectR.FixedSize;
				object2.fixedTextSize = objectR.FixedTextSize;
				object2.fontHeight = objectR.FontHeight;
				object2.fontWidth = objectR.FontWidth;
				object2.fontName = objectR.FontName;
				object2.bold = objectR.Bold;
				object2.italic = objectR.Italic;
				object2.shadow = objectR.Shadow;
				object2.stroke = objectR.Stroke;
				object2.outline = objectR.Outline;
				object2.transparent = objectR.Transparent;
				object2.underline = objectR.Underline;
				object2.rotation = objectR.Rotation;
				object2.italicAngle = objectR.ItalicAngle;
			}
			return object2;
		}

		/// <summary>
		/// Reverse of ConvertFrom. The integer align is cast to TextAlign without a range check.
		/// </summary>
		public static SuperMap.IS.Utility.TextStyle ConvertTo( TextStyle objectJ )
		{
			SuperMap.IS.Utility.TextStyle object2 =null;
			if(objectJ != null)
			{
				object2 = new SuperMap.IS.Utility.TextStyle();
				object2.Align = (TextAlign)objectJ.align;
				object2.BgColor = objectJ.bgColor;
				object2.Color = objectJ.color;
				
				object2.FixedSize = objectJ.fixedSize;
				object2.FixedTextSize = objectJ.fixedTextSize;
				object2.FontHeight = objectJ.fontHeight;
				object2.FontWidth = objectJ.fontWidth;
				object2.FontName = objectJ.fontName;
				object2.Bold = objectJ.bold;
				object2.Italic = objectJ.italic;
				object2.Shadow = objectJ.shadow;
				object2.Stroke = objectJ.stroke;
				object2.Outline = objectJ.outline;
				object2.Transparent = objectJ.transparent;
				object2.Underline = objectJ.underline;
				object2.Rotation = objectJ.rotation;
				object2.ItalicAngle = objectJ.italicAngle;
			}
			return object2;
		}
	}
}
