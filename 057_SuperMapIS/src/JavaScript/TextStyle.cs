/*
 * Copies text label style settings between the SuperMap.IS.Utility TextStyle and this namespace's
 * TextStyle, in both directions. The settings are alignment, colors, font size and name, rotation
 * and italic angle, plus flags for bold, italic, shadow, stroke, outline, transparency and
 * underline.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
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
		public static TextStyle ConvertFrom( SuperMap.IS.Utility.TextStyle objectR )
		{
			// The result starts as null and is created only when there is input, so null in gives
			// null out, the same result the other converters get with an early return.
			TextStyle objectJ =null;
			if(objectR != null)
			{
				objectJ = new TextStyle();
				// Alignment is carried as the integer value of the TextAlign enum; ConvertTo casts
				// it back without checking the range.
				objectJ.align = (int)objectR.Align;
				objectJ.bgColor = objectR.BgColor;
				objectJ.color = objectR.Color;
				

				// fixedSize and fixedTextSize are copied independently of each other; no rule
				// between them is enforced here.
				objectJ.fixedSize = objectR.FixedSize;
				objectJ.fixedTextSize = objectR.FixedTextSize;
				objectJ.fontHeight = objectR.FontHeight;
				objectJ.fontWidth = objectR.FontWidth;
				objectJ.fontName = objectR.FontName;
				objectJ.bold = objectR.Bold;
				objectJ.italic = objectR.Italic;
				objectJ.shadow = objectR.Shadow;
				objectJ.stroke = objectR.Stroke;
				objectJ.outline = objectR.Outline;
				objectJ.transparent = objectR.Transparent;
				objectJ.underline = objectR.Underline;
				objectJ.rotation = objectR.Rotation;
				objectJ.italicAngle = objectR.ItalicAngle;
			}
			return objectJ;
		}

		public static SuperMap.IS.Utility.TextStyle ConvertTo( TextStyle objectJ )
		{
			SuperMap.IS.Utility.TextStyle objectR =null;
			if(objectJ != null)
			{
				objectR = new SuperMap.IS.Utility.TextStyle();
				// This mirrors ConvertFrom field for field, so a round trip keeps every field
				// listed above.
				objectR.Align = (TextAlign)objectJ.align;
				objectR.BgColor = objectJ.bgColor;
				objectR.Color = objectJ.color;
				
				objectR.FixedSize = objectJ.fixedSize;
				objectR.FixedTextSize = objectJ.fixedTextSize;
				objectR.FontHeight = objectJ.fontHeight;
				objectR.FontWidth = objectJ.fontWidth;
				objectR.FontName = objectJ.fontName;
				objectR.Bold = objectJ.bold;
				objectR.Italic = objectJ.italic;
				objectR.Shadow = objectJ.shadow;
				objectR.Stroke = objectJ.stroke;
				objectR.Outline = objectJ.outline;
				objectR.Transparent = objectJ.transparent;
				objectR.Underline = objectJ.underline;
				objectR.Rotation = objectJ.rotation;
				objectR.ItalicAngle = objectJ.italicAngle;
			}
			return objectR;
		}
	}
}
