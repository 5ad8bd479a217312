/*
 * Copies a drawing style, made of brush, pen and symbol settings, between the SuperMap.IS.Utility
 * Style and this namespace's Style, in both directions. Both methods return null for null and copy
 * every field one to one. The only change of representation is the gradient mode, which is an enum
 * on the server type and an integer here. The theme, layer and geometry converters call these two
 * methods for their style fields.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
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

		public static Style ConvertFrom( SuperMap.IS.Utility.Style objectR )
		{
			if ( null == objectR )
			{
				return null;
			}
			Style objectJ = new Style();
			// Field order matches ConvertTo. A field added here must also be added there, or it is
			// lost on a round trip.
			objectJ.brushBackColor = objectR.BrushBackColor;
			objectJ.brushBackTransparent = objectR.BrushBackTransparent;
			objectJ.brushColor = objectR.BrushColor;
			objectJ.brushGradientAngle = objectR.BrushGradientAngle;
			objectJ.brushGradientCenterOffsetX = objectR.BrushGradientCenterOffsetX;
			objectJ.brushGradientCenterOffsetY = objectR.BrushGradientCenterOffsetY;
			// The gradient mode is stored as its integer value. ConvertTo casts it back to
			// BrushGradientMode with no check, so an integer outside the enum's members passes
			// through unchanged.
			objectJ.brushGradientMode = (int)objectR.BrushGradientMode;
			objectJ.brushOpaqueRate = objectR.BrushOpaqueRate;
			objectJ.brushStyle = objectR.BrushStyle;
			objectJ.penColor = objectR.PenColor;
			objectJ.penStyle = objectR.PenStyle;
			objectJ.penWidth = objectR.PenWidth;
			objectJ.symbolRotation = objectR.SymbolRotation;
			objectJ.symbolSize = objectR.SymbolSize;
			objectJ.symbolStyle = objectR.SymbolStyle;
			return objectJ;
		}

		public static SuperMap.IS.Utility.Style ConvertTo( Style objectJ )
		{
			if ( null == objectJ )
			{
				return null;
			}
			SuperMap.IS.Utility.Style objectR = new SuperMap.IS.Utility.Style();
			objectR.BrushBackColor = objectJ.brushBackColor;
			objectR.BrushBackTransparent = objectJ.brushBackTransparent;
			objectR.BrushColor = objectJ.brushColor;
			objectR.BrushGradientAngle = objectJ.brushGradientAngle;
			objectR.BrushGradientCenterOffsetX = objectJ.brushGradientCenterOffsetX;
			objectR.BrushGradientCenterOffsetY = objectJ.brushGradientCenterOffsetY;
			objectR.BrushGradientMode = (BrushGradientMode)objectJ.brushGradientMode;
			objectR.BrushOpaqueRate = objectJ.brushOpaqueRate;
			objectR.BrushStyle = objectJ.brushStyle;
			objectR.PenColor = objectJ.penColor;
			objectR.PenStyle = objectJ.penStyle;
			objectR.PenWidth = objectJ.penWidth;
			objectR.SymbolRotation = objectJ.symbolRotation;
			objectR.SymbolSize = objectJ.symbolSize;
			objectR.SymbolStyle = objectJ.symbolStyle;
			return objectR;
		}
	}
}
