using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// Client-side form of a drawing style. Colours and styles are plain integers; only the
	/// gradient mode comes from an enum.
	/// </summary>
	public sealed class Style
	{
		public int brushBackColor;
		public bool brushBackTransparent;
		public int brushColor;
		public double brushGradientAngle;
		public int brushGradientCenterOffsetX;
		public int brushGradientCenterOffsetY;
		public int brushGradientMode;
		public int brushOpaqueRate;
		public int brushStyle;
		public int penColor;
		public int penStyle;
		public int penWidth;
		public double symbolRotation;
		public int symbolSize;
		public int symbolStyle;

		/// <summary>
		/// Null stays null. Every field is copied one to one, and BrushGradientMode is turned into
		/// its integer value.
		/// </summary>
		public static Style ConvertFrom( SuperMap.IS.Utility.Style objectR )
		{
			if ( null == objectR )
			{
				return null;
			}
			Style object2 = new Style();
			object2.brushBackColor = objectR.BrushBackColor;
			object2.brushBackTransparent = objectR.BrushBackTransparent;
			object2.brushColor = objectR.BrushColor;
			object2.brushGradientAngle = objectR.BrushGradientAngle;
			object2.brushGradientCenterOffsetX = objectR.BrushGradientCenterOffsetX;
			object2.brushGradientCenterOffsetY = objectR.BrushGradientCenterOffsetY;
			object2.brushGradientMode = (int)objectR.BrushGradientMode;
			object2.brushOpaqueRate = objectR.BrushOpaqueRate;
			object2.brushStyle = objectR.BrushStyle;
			object2.penColor = objectR.PenColor;
			object2.penStyle = objectR.PenStyle;
			object2.penWidth = objectR.PenWidth;
			object2.symbolRotation = objectR.SymbolRotation;
			object2.symbolSize = objectR.SymbolSize;
			object2.symbolStyle = objectR.SymbolStyle;
			return object2;
		}

		/// <summary>
		/// Reverse of ConvertFrom. The integer gradient mode is cast back to BrushGradientMode and
		/// is not validated.
		/// </summary>
		public static SuperMap.IS.Utility.Style ConvertTo( Style objectJ )
		{
			if ( null == objectJ )
			{
				return null;
			}
			SuperMap.IS.Utility.Style object2 = new SuperMap.IS.Utility.Style();
			object2.BrushBackColor = objectJ.brushBackColor;
			object2.BrushBackTransparent = objectJ.brushBackTransparent;
			object2.BrushColor = objectJ.brushColor;
			object2.BrushGradientAngle = objectJ.brushGradientAngle;
			object2.BrushGradientCenterOffsetX = objectJ.brushGradientCenterOffsetX;
			object2.BrushGradientCenterOffsetY = objectJ.brushGradientCenterOffsetY;
			object2.BrushGradientMode = (BrushGradientMode)objectJ.brushGradientMode;
			object2.BrushOpaqueRate = objectJ.brushOpaqueRate;
			object2.BrushStyle = objectJ.brushStyle;
			object2.PenColor = objectJ.penColor;
			object2.PenStyle = objectJ.penStyle;
			object2.PenWidth = objectJ.penWidth;
			object2.SymbolRotation = objectJ.symbolRotation;
			object2.SymbolSize = objectJ.symbolSize;
			object2.SymbolStyle = objectJ.symbolStyle;
			return object2;
		}
	}
}
