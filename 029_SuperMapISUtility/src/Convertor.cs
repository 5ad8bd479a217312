/*
 * Converts between pixel and map coordinates, distances and rectangles using the map extent and
 * viewer size in a MapParam, and converts colours among packed integers, System.Drawing.Color and
 * CMYK. The point, rectangle and array conversions all go through the two single-point methods, so
 * the scale and Y-flip rules are defined only there. The colour methods also chain: integer to
 * CMYK goes through Color, and CMYK to integer goes through Color too. Nothing is cached, so each
 * call reads the current MapParam values. Invalid input gives null, an empty array, zero, -1 or
 * Color.Empty instead of throwing.
 */
using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 静态类，用于进行不同对象间的转换。
	/// </summary>
	public static class Convertor
	{
		/// <summary>
		/// 根据给出的 PixelCoord 对象与地图浏览参数得到 MapCoord 对象。
		/// </summary>
		/// <param name="pixelCoord">Pixel坐标系中的一点。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>Map坐标系中的一点。</returns>
		public static MapCoord PixelCoordToMapCoord(PixelCoord pixelCoord, MapParam mapParam)
		{
			// The method returns null unless the point, the parameter, the view bounds with both
			// of its corners, and the viewer with both of its corners are all present.
			MapCoord mapCoord = null;
			if (pixelCoord != null && mapParam != null
				&& mapParam.ViewBounds != null && mapParam.ViewBounds.RightTop != null && mapParam.ViewBounds.LeftBottom != null
				&& mapParam.Viewer != null && mapParam.Viewer.RightBottom != null && mapParam.Viewer.LeftTop != null)
			{
				mapCoord = new MapCoord();
				try
				{
					// The scale factor is map units per pixel, taken separately for each axis. For
					// example, with ViewBounds LeftBottom (100,200), a 1000 x 500 extent and a 500
					// x 250 viewer, both factors are 2. Pixel (50,50) then maps to X = 100 + 50*2
					// = 200.
					double fBlendX = mapParam.ViewBounds.Width / mapParam.Viewer.Width;
					double fBlendY = mapParam.ViewBounds.Height / mapParam.Viewer.Height;
					mapCoord.X = mapParam.ViewBounds.LeftBottom.X + pixelCoord.X * fBlendX;
					// Pixel Y counts down from the top of the viewer while map Y counts up from
					// the bottom, so the pixel row is measured from the viewer height. With the
					// numbers above, Y = 200 + (250 - 50) * 2 = 600.
					mapCoord.Y = mapParam.ViewBounds.LeftBottom.Y + (mapParam.Viewer.Height - pixelCoord.Y) * fBlendY;
				}
				catch (ArithmeticException)
				{
				}
			}
			return mapCoord;
		}
		
		/// <summary>
		/// 根据给出的 MapCoord 对象与地图浏览参数得到 PixelCoord 对象。
		/// </summary>
		/// <param name="mapCoord">Map坐标系中的一点。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>Pixel坐标系中的一点。</returns>
		public static PixelCoord MapCoordToPixelCoord(MapCoord mapCoord, MapParam mapParam)
		{
			PixelCoord pixelCoord = null;
			if (mapCoord != null && mapParam != null
				&& mapParam.ViewBounds != null && mapParam.ViewBounds.RightTop != null && mapParam.ViewBounds.LeftBottom != null
				&& mapParam.Viewer != null && mapParam.Viewer.RightBottom != null && mapParam.Viewer.LeftTop != null)
			{
				pixelCoord = new PixelCoord();
				try
				{
					double fBlendX = mapParam.ViewBounds.Width / mapParam.Viewer.Width;
					double fBlendY = mapParam.ViewBounds.Height / mapParam.Viewer.Height;
					// If either scale factor is zero, the coordinates are not computed and the
					// newly constructed PixelCoord is returned unchanged.
					if (fBlendX != 0 && fBlendY != 0)
					{
						// This is the inverse of PixelCoordToMapCoord, and Math.Round rounds
						// midpoints to even. Map (200,600) with the same bounds gives X =
						// (200-100)/2 = 50 and Y = 250 - (600-200)/2 = 50.
						pixelCoord.X = (int)Math.Round((mapCoord.X - mapParam.ViewBounds.LeftBottom.X) / fBlendX);
						pixelCoord.Y = (int)Math.Round(mapParam.Viewer.Height - (mapCoord.Y - mapParam.ViewBounds.LeftBottom.Y) / fBlendY);
					}
				}
				catch (ArithmeticException)
				{
				}
			}
			return pixelCoord;
		}

		/// <summary>
		/// 将 PixelCoord 数组对象转换为 MapCoord 数组。
		/// </summary>
		/// <param name="pixelCoords">Pixel坐标点数组。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>Map坐标点数组。</returns>
		public static MapCoord[] PixelCoordToMapCoord(PixelCoord[] pixelCoords, MapParam mapParam)
		{
			MapCoord[] mapCoords;
			// A null array or a null parameter gives an empty array, never null. Elements that
			// fail the single-point checks come back as null entries at the same index.
			if (pixelCoords != null && mapParam != null)
			{
				mapCoords = new MapCoord[pixelCoords.Length];
				for (int i = 0; i < pixelCoords.Length; i++)
				{
					mapCoords[i] = Convertor.PixelCoordToMapCoord(pixelCoords[i], mapParam);
				}
			}
			else
			{
				mapCoords = new MapCoord[0];
			}
			return mapCoords;
		}

		/// <summary>
		/// 将 MapCoord 数组对象转换为 PixelCoord 数组。
		/// </summary>
		/// <param name="mapCoords">Map坐标系数组。</param>
		/// <param name="mapParam">地图浏览参数。</param>
		/// <returns>PixelCoord 数组对象坐标数组。</returns>
		public static PixelCoord[] MapCoordToPixelCoord(MapCoord[] mapCoords, MapParam mapParam)
		{
			PixelCoord[] pixelCoords;
			// The result has the same length and order as the input. A null or incomplete element
			// becomes a null entry.
			if (mapCoords != null && mapParam != null)
			{
				int count = mapCoords.Length;
				pixelCoords = new PixelCoord[count];
				for (int i = 0; i < count; i++)
				{
					pixelCoords[i] = MapCoordToPixelCoord(mapCoords[i], mapParam);
				}
			}
			else
			{
				pixelCoords = new PixelCoord[0];
			}
			return pixelCoords;
		}

		/// <summary>
		/// 将像素距离转换为地图距离。默认使用图像宽度计算。
		/// </summary>
		/// <param name="pixelDistance">像素距离。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>地图距离。</returns>
		public static double PixelDistanceToMapDistance(int pixelDistance, MapParam mapParam)
		{
			return PixelDistanceToMapDistance(pixelDistance, mapParam, false);
		}

		/// <summary>
		/// 将像素距离转换为地图距离。
		/// </summary>
		///<param name="pixelDistance">像素距离。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <param name="byHeight">是否通过高度计算距离。</param>
		/// <returns>地图距离。</returns>
		public static double PixelDistanceToMapDistance(int pixelDistance, MapParam mapParam, bool byHeight)
		{
			double mapDistance = 0;
			if (mapParam != null && mapParam.Viewer != null && mapParam.ViewBounds != null)
			{
				// The width ratio is used unless byHeight is set. If the chosen viewer dimension
				// is zero, or the viewer or bounds are missing, the result is 0. Example: bounds
				// width 1000, viewer width 500 and 10 pixels give 1000*10/500 = 20 map units.
				if (!byHeight && mapParam.Viewer.Width != 0)
				{
					mapDistance = mapParam.ViewBounds.Width * pixelDistance / mapParam.Viewer.Width;
				}
				else if (byHeight && mapParam.Viewer.Height != 0)
				{
					mapDistance = mapParam.ViewBounds.Height * pixelDistance / mapParam.Viewer.Height;
				}
			}
			return mapDistance;
		}

		/// <summary>
		/// 将地图距离转换为像素距离。
		/// </summary>
		/// <param name="mapDistance">地图距离。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>像素距离。</returns>
		public static int MapDistanceToPixelDistance(double mapDistance, MapParam mapParam)
		{
			return MapDistanceToPixelDistance(mapDistance, mapParam, false);
		}

		/// <summary>
		/// 将地图距离转换为像素距离。
		/// </summary>
		/// <param name="mapDistance">地图距离。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <param name="byHeight">是否通过高度计算距离。</param>
		/// <returns>像素距离。</returns>
		public static int MapDistanceToPixelDistance(double mapDistance, MapParam mapParam, bool byHeight)
		{
			int pixelDistance = 0;
			if (mapParam != null && mapParam.Viewer != null && mapParam.ViewBounds != null)
			{
				if (!byHeight && mapParam.ViewBounds.Width != 0)
				{
					// The result is rounded to whole pixels, with midpoints going to even. With
					// the numbers above, 20 map units gives 10 pixels, and a zero map extent on
					// the chosen axis gives 0.
					pixelDistance = (int)Math.Round(mapParam.Viewer.Width * mapDistance / mapParam.ViewBounds.Width);
				}
				else if (byHeight && mapParam.ViewBounds.Height != 0)
				{
					pixelDistance = (int)Math.Round(mapParam.Viewer.Height * mapDistance / mapParam.ViewBounds.Height);
				}
			}
			return pixelDistance;
		}

		/// <summary>
		/// MapRect转换为PixelRect。
		/// </summary>
		/// <param name="mapRect">地图矩形范围。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>像素矩形范围。</returns>
		public static PixelRect MapRectToPixelRect(MapRect mapRect, MapParam mapParam)
		{
			PixelRect pixelRect = new PixelRect();
			if (mapRect != null && mapParam != null)
			{
				// Because of the Y flip, the map bottom-left corner gives the pixel left X and the
				// bottom (larger) pixel Y, and the map top-right corner gives the pixel right X
				// and the top Y. Null input returns a default PixelRect rather than null.
				PixelCoord leftBottom = Convertor.MapCoordToPixelCoord(mapRect.LeftBottom, mapParam);
				PixelCoord rightTop = Convertor.MapCoordToPixelCoord(mapRect.RightTop, mapParam);
				pixelRect.LeftTop.X = leftBottom.X;
				pixelRect.LeftTop.Y = rightTop.Y;
				pixelRect.RightBottom.X = rightTop.X;
				pixelRect.RightBottom.Y = leftBottom.Y;
			}
			return pixelRect;
		}

		/// <summary>
		/// PixelRect转换为MapRect。
		/// </summary>
		/// <param name="pixelRect">像素矩形范围。</param>
		/// <param name="mapParam">地图参数。</param>
		/// <returns>地图矩形范围。</returns>
		public static MapRect PixelRectToMapRect(PixelRect pixelRect, MapParam mapParam)
		{
			MapRect mapRect = new MapRect();
			if (pixelRect != null && mapParam != null)
			{
				// This mirrors MapRectToPixelRect: the pixel top-left corner supplies the map left
				// X and top Y, and the pixel bottom-right corner supplies the right X and bottom
				// Y.
				MapCoord leftTop = Convertor.PixelCoordToMapCoord(pixelRect.LeftTop, mapParam);
				MapCoord rightBottom = Convertor.PixelCoordToMapCoord(pixelRect.RightBottom, mapParam);
				mapRect.LeftBottom.X = leftTop.X;
				mapRect.LeftBottom.Y = rightBottom.Y;
				mapRect.RightTop.X = rightBottom.X;
				mapRect.RightTop.Y = leftTop.Y;
			}
			return mapRect;
		}

		/// <summary>
		/// 将系统Color转换为整数颜色值
		/// </summary>
		/// <param name="color">系统颜色。</param>
		/// <returns>整数颜色值，空颜色返回 -1。</returns>
		public static int SystemColorToIntegerColor(System.Drawing.Color color)
		{
			if (color == System.Drawing.Color.Empty)
			{
				return -1;
			}
			// Red goes in the low byte, green in the middle byte and blue in the third byte, and
			// alpha is dropped. For example, pure blue (0,0,255) becomes 0xFF0000 = 16711680.
			return color.R | (color.G << 8) | (color.B << 16);
		}

		/// <summary>
		/// 将整数颜色值转换为系统Color
		/// </summary>
		/// <param name="color">整数颜色值。</param>
		/// <returns>系统颜色，颜色值无效时返回空颜色。</returns>
		public static System.Drawing.Color IntegerColorToSystemColor(int color)
		{
			if (color < 0 || color > 0xffffff)
			{
				return System.Drawing.Color.Empty;
			}
			int red = 0, green = 0, blue = 0;

			// Each channel is unpacked with modulo and division. For example, 16711680 gives red
			// 0, green 0 and blue 255, which reverses SystemColorToIntegerColor.
			red = color % 0x100;
			green = color % 0x10000 / 0x100;
			blue = color / 0x10000;
			return System.Drawing.Color.FromArgb(red, green, blue);
		}

		/// <summary>
		/// 将整数颜色值转换为cmykcolor
		/// </summary>
		/// <param name="color">整数颜色值。</param>
		/// <returns>cmyk颜色，颜色值无效时返回 null。</returns>
		public static CmykColor IntegerColorToCmykColor(int color)
		{
			// Only 0 through 0xFFFFFF are accepted. Anything outside that range, including the -1
			// empty marker, gives null instead of a colour.
			if(color<0|| color>0xffffff)
			{
				return null;
			}
			System.Drawing.Color tempColor = Convertor.IntegerColorToSystemColor(color);
            
			return Convertor.SystemColortoCmykColor(tempColor);
		}

		/// <summary>
		/// 将cmyk颜色转换为整数颜色值
		/// </summary>
		/// <param name="color">cmyk颜色。</param>
		/// <returns>整数颜色值，颜色无效时返回 -1。</returns>
		public static int CmykColorToIntegerColor(CmykColor color)
		{
			if (color != null)
			{
				// Each of C, M, Y and K is a whole percentage from 0 to 100. A value outside that
				// range, or a null colour, gives -1.
				if (color.C >= 0 && color.C <= 100 && color.M >= 0 && color.M <= 100 && 
				    color.Y >= 0 && color.Y <= 100 && color.K >= 0 && color.K <= 100)
				{
					System.Drawing.Color tempColor = Convertor.CmykColortoSystemColor(color);
					return Convertor.SystemColorToIntegerColor(tempColor);
				}
			}
			return -1;
		}

		/// <summary>
		/// 将cmyk颜色转换为系统颜色
		/// </summary>
		/// <param name="color">cmyk颜色。</param>
		/// <returns>系统颜色，颜色无效时返回空颜色。</returns>
		public static System.Drawing.Color CmykColortoSystemColor(CmykColor color)
		{

			if (color != null)
			{
				if (color.C >= 0 && color.C <= 100 && color.M >= 0 && color.M <= 100 &&
					color.Y >= 0 && color.Y <= 100 && color.K >= 0 && color.K <= 100)
				{
					int cyan = color.C;
					int magenta = color.M;
					int yellow = color.Y;
					int k = color.K;
					int red = 0, green = 0, blue = 0;
					double c = cyan / 100.0, m = magenta / 100.0, y = yellow / 100.0, rk = k / 100.0;
					// Each ink is blended with black before it is inverted to RGB. For example,
					// C=0, M=100, Y=100, K=0 gives r=0, g=1, b=1, which becomes (255,0,0). Adding
					// 0.5 before the int cast rounds to the nearest value.
					double r = (1 - rk) * c + rk;
					double g = (1 - rk) * m + rk;
					double b = (1 - rk) * y + rk;
					red = (int)((1 - r) * 255 + 0.5);
					green = (int)((1 - g) * 255 + 0.5);
					blue = (int)((1 - b) * 255 + 0.5);
					return System.Drawing.Color.FromArgb(red, green, blue);
				}
			}
			return System.Drawing.Color.Empty;
		}

		/// <summary>
		/// 将系统颜色转换为cmyk颜色
		/// </summary>
		/// <param name="color">系统颜色。</param>
		/// <returns>cmyk颜色，空颜色返回 null。</returns>
		public static CmykColor SystemColortoCmykColor(System.Drawing.Color color)
		{
			if (color != System.Drawing.Color.Empty)
			{
				if (color.R >= 0 && color.R <= 255 && color.G >= 0 && color.G <= 255 && 
				    color.B >= 0 && color.B <= 255)
				{
					double red = color.R;
					double green = color.G;
					double blue = color.B;
					red = 1 - red / 255.0;
					green = 1 - green / 255.0;
					blue = 1 - blue / 255.0;
					// Each channel is first inverted to ink coverage from 0 to 1, and K is set to
					// the smallest coverage. For example, (255,0,0) gives coverages 0, 1, 1, so
					// K=0, C=0, M=1, Y=1, which is (0,100,100,0).
					double k = Math.Min(red, green);
					k = Math.Min(k, blue);
					double cyan, magenta, yellow;
					// For pure black every coverage is 1, so K=1 and the (1-k) divisor would be
					// zero. C, M and Y are therefore set to 0, which gives (0,0,0,100).
					if (k < 1)
					{
						cyan = (red - k) / (1 - k);
						magenta = (green - k) / (1 - k);
						yellow = (blue - k) / (1 - k);
					}
					else
					{
						cyan = magenta = yellow = 0;
					}
					int ic = (int)(cyan * 100 + 0.5);
					int im = (int)(magenta * 100 + 0.5);
					int iy = (int)(yellow * 100 + 0.5);
					int ik = (int)(k * 100 + 0.5);
					return new CmykColor(ic, im, iy, ik);
				}
			}
			return null;
		}
	}
}
