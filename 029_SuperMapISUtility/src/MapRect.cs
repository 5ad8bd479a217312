/*
 * Represents an axis-aligned map extent as two mutable MapCoord corners, left-bottom and
 * right-top, and derives width, height and center from them on each read without reordering the
 * corners. Static helpers convert a pixel position inside a view rectangle into map coordinates
 * and test, intersect and merge extents. The Intersect overloads feed TryGetIntersection, and both
 * Union overloads work on copies made with the copy constructor, so their inputs are not modified.
 * Instance methods shift, recenter, scale and containment-test the extent in place, Equals
 * compares corners within 1E-10, and ToString writes the four values in round-trip invariant form.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Globalization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 地理数据范围
	/// </summary>
	[Serializable]
	public sealed class MapRect : ISerializable
	{
		#region 变量定义
		/// <summary>
		/// 左下角坐标
		/// </summary>
		public MapCoord LeftBottom;
		/// <summary>
		/// 右上角坐标
		/// </summary>
		public MapCoord RightTop;

		/// <summary>
		/// 矩形宽度
		/// </summary>
		public double Width
		{
			get
			{
                // If RightTop.X lies left of LeftBottom.X the width comes out negative, and Zoom
                // and ConvertFromPixel use that sign as it is.
                return RightTop.X - LeftBottom.X;
			}
		}

		/// <summary>
		/// 矩形高度
		/// </summary>
		public double Height
		{
			get
			{
                return RightTop.Y - LeftBottom.Y;
			}
		}

		/// <summary>
		/// 矩形中心点
		/// </summary>
		public MapCoord Center
		{
			get
			{
                // A new MapCoord is built on each read, so changing the returned point does not
                // move the rectangle; for (0,0)-(10,4) it is (5,2).
                return new MapCoord((LeftBottom.X + RightTop.X) / 2, (LeftBottom.Y + RightTop.Y) / 2);
			}
		}
		#endregion

		#region 构造函数
		/// <summary>
		/// MapRect 的构造函数
		/// </summary>
		public MapRect()
		{
			// Every public constructor passes through here, so each new MapRect gets its own
			// corner objects rather than sharing the caller's.
			LeftBottom = new MapCoord();
			RightTop = new MapCoord();
		}
		/// <summary>
		/// MapRect 的构造函数
		/// </summary>
        /// <param name="left"> 左下角x </param>
        /// <param name="bottom"> 左下角y </param>
        /// <param name="right"> 右上角x </param>
        /// <param name="top"> 右上角y</param>
		public MapRect(double left, double bottom, double right, double top)
			: this()
		{
			// Values are copied into the fresh corners, and nothing swaps left with right or
			// bottom with top, so reversed arguments give negative Width and Height.
			this.LeftBottom.X = left;
			this.RightTop.Y = top;
			this.LeftBottom.Y = bottom;
			this.RightTop.X = right;
		}

		/// <summary>
		/// MapRect 的构造函数
		/// </summary>
		/// <param name="leftBottom"> 左下角坐标</param>
		/// <param name="rightTop"> 右上角坐标</param>
		public MapRect(MapCoord leftBottom, MapCoord rightTop)
			: this(leftBottom.X, leftBottom.Y, rightTop.X, rightTop.Y)
		{ }

		/// <summary>
		/// MapRect 的构造函数
		/// </summary>
		/// <param name="mapRect"> MapRect类型参数，需要复制的物理坐标系范围 </param>
		public MapRect(MapRect mapRect)
			: this(mapRect.LeftBottom, mapRect.RightTop)
		{ }

		/// <summary>
		/// MapRect的Deserialization构造函数
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		private MapRect(SerializationInfo info, StreamingContext context)
		{
			// Reads back the corner objects under the keys LB and RT written by GetObjectData; the
			// two key sets must stay in step or existing serialized data will not load.
			this.LeftBottom = (MapCoord)info.GetValue("LB", typeof(MapCoord));
			this.RightTop = (MapCoord)info.GetValue("RT", typeof(MapCoord));
		}

		/// <summary>
		/// MapRect的GetObjectData方法
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("LB", this.LeftBottom);
			info.AddValue("RT", this.RightTop);
		}
		#endregion 构造函数

		#region 坐标处理

		/// <summary>
		/// 将屏幕坐标转换为地图坐标,浏览器端地图管理器类调用
		/// 注意: 目前的换算方法是规定显示范围的左下角对应的屏幕坐标为(0,0)，
		/// 这与平常我们所指定的屏幕坐标系统中(0,0)是左上角不一样
		/// </summary>		
		/// <param name="mapRect">MapRect类型参数,需转换的物理坐标系范围</param>
		/// <param name="viewRect">PixelRect类型参数,需转换的屏幕坐标系范围</param>
		/// <param name="viewPoint">PixelCoord类型参数,需转换的屏幕坐标Point对象</param>
		/// <returns>转换得到的地图坐标Point对象</returns>
		public static MapCoord ConvertFromPixel(MapRect mapRect, PixelRect viewRect, PixelCoord viewPoint)
		{
			// Any null argument gives a null result instead of an exception, so callers must check
			// the returned point.
			if (mapRect == null || viewRect == null || viewPoint == null)
			{
				return null;
			}
            
            //地图范围的长宽
            double mapWidth = mapRect.Width;
            double mapHeight = mapRect.Height;
            //地图范围左下的地图坐标
            double mapX1 = mapRect.LeftBottom.X;
            double mapY1 = mapRect.LeftBottom.Y;
            //控件显示范围的窗口坐标长宽
            long viewWidth = viewRect.Width;
            // Width and Height are longs; if either is zero, the double division below yields
            // Infinity or NaN instead of throwing.
            long viewHeight = viewRect.Height;
            //控件显示范围左下的窗口坐标
            double viewX1 = viewRect.LeftTop.X;
            // The view's bottom edge is taken from RightBottom.Y, so pixel Y is measured against
            // the bottom of the view rectangle.
            double viewY1 = viewRect.RightBottom.Y;
            MapCoord resultPoint = new MapCoord();
            // Linear mapping on each axis; Y divides by -viewHeight because pixel Y grows downward
            // while map Y grows upward. Example: map (0,0)-(100,50), view from (0,0) with Width
            // 200 and Height 100, and pixel (50,25) give X = 100*50/200+0 = 25 and Y =
            // 50*(25-100)/-100+0 = 37.5.
            resultPoint.X = mapWidth * (viewPoint.X - viewX1) / viewWidth + mapX1;
            resultPoint.Y = mapHeight * (viewPoint.Y - viewY1) /  -viewHeight + mapY1;
            return resultPoint;
		}
		#endregion

		#region boundsOperator

        /// <summary>
        /// 判断两个矩形范围是否相交，默认精度为10
        /// </summary>
        /// <param name="first"> 第一个矩形</param>
        /// <param name="second"> 第二个矩形</param>
        /// <returns>布尔值,相交为true,否则为false</returns>
        public static bool Intersect(MapRect first, MapRect second)
        {
            // Precision 10 means a tolerance of 1E-10 in the fallback check.
            return Intersect(first, second, 10);
        }

        /// <summary>
		/// 判断两个矩形范围是否相交
		/// </summary>
        /// <param name="first"> 第一个矩形</param>
        /// <param name="second"> 第二个矩形</param>
        /// <param name="precision"> 相交的判定精度，保留购位小数时运算，precision参数应大于7</param>
		/// <returns>布尔值,相交为true,否则为false</returns>
		public static bool Intersect(MapRect first, MapRect second, int precision)
		{
			if (first == null)
			{
				throw new ArgumentNullException("first");
			}
			if (second == null)
			{
				throw new ArgumentNullException("second");
			}
			// Closed-interval overlap on both axes, so rectangles that only touch along an edge or
			// at a corner count as intersecting; (0,0)-(10,10) and (10,0)-(20,10) pass because 10
			// <= 10.
			if (first.LeftBottom.X <= second.RightTop.X && first.LeftBottom.Y <= second.RightTop.Y
				&& first.RightTop.X >= second.LeftBottom.X && first.RightTop.Y >= second.LeftBottom.Y)
			{
				return true;
			}
            // check is 10 to the power -precision, so precision 10 gives 1E-10, and a larger
            // precision makes the fallback stricter.
            double check = System.Math.Pow(10, -precision);
			//由于SDX的双精度问题，可能导致实际相交的区域边缘坐标无法满足上述if判断，因此添加此判断过程
            if (System.Math.Abs(first.LeftBottom.X - second.RightTop.X) < check && System.Math.Abs(first.LeftBottom.Y - second.RightTop.Y) < check
                && System.Math.Abs(first.RightTop.X - second.LeftBottom.X) < check && System.Math.Abs(first.RightTop.Y - second.LeftBottom.Y) < check)
			{
				// Reached only when all four cross-differences are below check, that is, first's
				// left-bottom nearly equals second's right-top and first's right-top nearly equals
				// second's left-bottom on both axes.
				return true;
			}
			return false;
		}

		/// <summary>
		/// 判断两个矩形范围是否相交，如果相交，返回相交矩形范围，精度为10
		/// </summary>
		/// <param name="first">第一个矩形范围</param>
        /// <param name="second">第二个矩形范围</param>
        /// <param name="intersection">产生的相交范围，当返回值为false时此参数为空</param>
        /// <returns>布尔值表示相交与否，相交返回true，不相交返回false</returns>
        public static bool TryGetIntersection(MapRect first, MapRect second,out MapRect intersection)
		{
            return TryGetIntersection(first, second,out intersection,10);
		}

		/// <summary>
		/// 判断两个矩形范围是否相交，如果相交，返回相交矩形范围
		/// </summary>
		/// <param name="first">第一个矩形范围</param>
        /// <param name="second">第二个矩形范围</param>
        /// <param name="intersection">产生的相交范围，当返回值为false时此参数为空</param>
        /// <param name="precision">判定是否相交的精度，保留購位小数时运算，precision参数应大于7</param>
        /// <returns>布尔值表示相交与否，相交返回true，不相交返回false</returns>
		public static bool TryGetIntersection(MapRect first, MapRect second, out MapRect intersection, int precision)
		{
            // This is set before the test so the out value is null on every false return; null
            // arguments still throw from Intersect.
            intersection = null;
			if (!Intersect(first, second, precision))
			{
				return false;
			}
			// The result takes the larger lower bounds and the smaller upper bounds: (0,0)-(10,10)
			// with (5,5)-(20,20) gives (5,5)-(10,10), and edge-touching inputs give zero width or
			// height.
			intersection = new MapRect();
			intersection.LeftBottom.X = Math.Max(first.LeftBottom.X, second.LeftBottom.X);
            intersection.LeftBottom.Y = Math.Max(first.LeftBottom.Y, second.LeftBottom.Y);
			intersection.RightTop.X = Math.Min(first.RightTop.X, second.RightTop.X);
            intersection.RightTop.Y = Math.Min(first.RightTop.Y, second.RightTop.Y);
			return true;
		}

		/// <summary>
		/// 求两个矩形范围的并集，如果两个范围都为空，返回空，如果其中一个范围为空，返回另一个范围的拷贝
		/// </summary>
		/// <param name="first">第一个矩形范围</param>
		/// <param name="second">第二个矩形范围</param>
		/// <returns>返回的矩形范围，两个输入范围的并集</returns>
		public static MapRect Union(MapRect first, MapRect second)
		{
			// Null inputs count as absent: both null gives null, and one null gives a copy of the
			// other, so the result never aliases an argument.
			if (first == null && second == null)
			{
				return null;
			}
			if (first == null)
			{
				return new MapRect(second);
			}
			if (second == null)
			{
				return new MapRect(first);
			}
			// Starts from a copy of first and widens each bound on its own toward second;
			// (0,0)-(5,5) with (3,-2)-(8,4) yields (0,-2)-(8,5).
			MapRect mapRect = new MapRect(first);
			if (mapRect.LeftBottom.X > second.LeftBottom.X)
			{
				mapRect.LeftBottom.X = second.LeftBottom.X;
			}
			if (mapRect.LeftBottom.Y > second.LeftBottom.Y)
			{
				mapRect.LeftBottom.Y = second.LeftBottom.Y;
			}
			if (mapRect.RightTop.X < second.RightTop.X)
			{
				mapRect.RightTop.X = second.RightTop.X;
			}
			if (mapRect.RightTop.Y < second.RightTop.Y)
			{
				mapRect.RightTop.Y = second.RightTop.Y;
			}
			return mapRect;
		}

		/// <summary>
		/// 求多个矩形范围的并集，两个范围都为空，返回空，如果其中一个范围为空，返回另一个范围的拷贝
		/// </summary>
		/// <param name="rects">矩形范围</param>
		/// <returns>Rectangle矩形范围，所有输入范围的并集</returns>
		public static MapRect Union(MapRect[] rects)
		{
			if (rects == null || rects.Length == 0)
			{
				return null;
			}
			else if (rects.Length == 1)
			{
				if (rects[0] == null)
				{
					return null;
				}
				return new MapRect(rects[0]);
			}
			else
			{
				// Null elements are skipped; if every element is null, mapRect stays null and is
				// returned.
				MapRect mapRect = null;
				foreach (MapRect rect in rects)
				{
					if (rect != null)
					{
						if (mapRect == null)
						{
							// The first non-null rectangle is copied and then compared against
							// itself, which changes nothing, so one loop body serves every
							// element.
							mapRect = new MapRect(rect);
						}
						if (mapRect.LeftBottom.X > rect.LeftBottom.X)
						{
							mapRect.LeftBottom.X = rect.LeftBottom.X;
						}
						if (mapRect.LeftBottom.Y > rect.LeftBottom.Y)
						{
							mapRect.LeftBottom.Y = rect.LeftBottom.Y;
						}
						if (mapRect.RightTop.X < rect.RightTop.X)
						{
							mapRect.RightTop.X = rect.RightTop.X;
						}
						if (mapRect.RightTop.Y < rect.RightTop.Y)
						{
							mapRect.RightTop.Y = rect.RightTop.Y;
						}
					}
				}
				return mapRect;
			}
		}
		#endregion

		#region methodOperator

		/// <summary>
		/// 矩形横纵坐标平移，使得左下角和右上角坐标均增加相应的数值
		/// </summary>
        /// <param name="offsetX"> X方向平移量</param>
        /// <param name="offsetY"> Y方向平移量</param>
        public void Offset(double offsetX, double offsetY)
		{
			LeftBottom.Offset(offsetX, offsetY);
			RightTop.Offset(offsetX, offsetY);
		}

		/// <summary>
		/// 将矩形中心平移到指定的中心点
		/// </summary>
		/// <param name="centerX">矩形中心X坐标</param>
		/// <param name="centerY">矩形中心Y坐标</param>
		public void MoveToCenter(double centerX, double centerY)
		{
			// The offset is the gap from the current center; moving (0,0)-(10,10) to center
			// (20,20) shifts it by (15,15), giving (15,15)-(25,25).
			MapCoord pt = this.Center;
			double dx = centerX - pt.X;
			double dy = centerY - pt.Y;
            Offset(dx, dy);
		}

		/// <summary>
		/// 将矩形中心平移到指定的中心点
		/// </summary>
        /// <param name="center">移动后的中心点坐标</param>
		public void MoveToCenter(MapCoord center)
		{
			// A null center throws NullReferenceException on center.X.
			MapCoord pt = this.Center;
			double dx = center.X - pt.X;
			double dy = center.Y - pt.Y;
            Offset(dx, dy);
		}

		/// <summary>
		/// 按照比例变化矩形范围大小
		/// </summary>
		/// <param name="ratio">大于0的数值</param>
		public void Zoom(double ratio)
		{
			// Zero or negative ratios are ignored without error; ratio 1 leaves the rectangle
			// unchanged because dx and dy are 0.
			if (ratio <= 0)
			{
				return;
			}
            
            // Width and Height must be read before any corner moves. Growing the right-top corner
            // by dx, then shifting both corners by -dx/2, keeps the center: (0,0)-(10,10) with
            // ratio 2 gives dx = 10, then (0,0)-(20,20), then (-5,-5)-(15,15), still centered on
            // (5,5).
            double dx = Width * (ratio - 1);
			double dy = Height * (ratio - 1);
			this.RightTop.Offset(dx, dy);
			this.Offset(-dx / 2, -dy / 2);

			return;
		}

		/// <summary>
		/// 判断范围是否被包含于当前范围中
		/// </summary>
		/// <param name="rect">被判断的范围</param>
		/// <returns>矩形rect是否含于当前矩形范围</returns>
		public bool Contains(MapRect rect)
		{
			if (rect == null)
			{
				throw new ArgumentNullException("rect");
			}
			// Boundaries are inclusive, so a rectangle contains itself and any rectangle that
			// shares its edges.
			return (this.LeftBottom.X <= rect.LeftBottom.X) && (this.LeftBottom.Y <= rect.LeftBottom.Y)
				&& (this.RightTop.X >= rect.RightTop.X) && (this.RightTop.Y >= rect.RightTop.Y);
		}

		/// <summary>
		/// 判断指定点是否在矩形范围以内
		/// </summary>
		/// <param name="point">指定的点</param>
		/// <returns>指定点是否含于当前矩形范围</returns>
		public bool Contains(MapCoord point)
		{
			if (point == null)
			{
				throw new ArgumentNullException("point");
			}
			return this.Contains(point.X, point.Y);
		}

		/// <summary>
		/// 判断指定点是否在矩形范围以内
		/// </summary>
		/// <param name="x">指定点的横坐标</param>
		/// <param name="y">指定点的纵坐标</param>
		/// <returns>点(x,y)是否含于当前矩形范围</returns>
		public bool Contains(double x, double y)
		{
			// Inclusive on all four sides, so a point on an edge or a corner counts as inside.
			return (this.LeftBottom.X <= x) && (this.LeftBottom.Y <= y)
				&& (this.RightTop.X >= x) && (this.RightTop.Y >= y);
		}
		#endregion

		#region override
		/// <summary>
		/// 判断地理范围是否和指定对象值相同
		/// </summary>
		/// <param name="obj">比较对象</param>
		/// <returns>布尔值，true相同，false不相同</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			MapRect tempDataBounds = obj as MapRect;
			if (tempDataBounds == null)
			{
				return false;
			}

			// Each of the four coordinates may differ by up to 1E-10 and still count as equal; the
			// first difference beyond that returns false.
			double delta = 1E-10;
			double tmpDelta = Math.Abs(this.LeftBottom.X - tempDataBounds.LeftBottom.X);
			if (tmpDelta > delta)
			{
				return false;
			}

			tmpDelta = Math.Abs(this.LeftBottom.Y - tempDataBounds.LeftBottom.Y);
			if (tmpDelta > delta)
			{
				return false;
			}

			tmpDelta = Math.Abs(this.RightTop.X - tempDataBounds.RightTop.X);
			if (tmpDelta > delta)
			{
				return false;
			}

			tmpDelta = Math.Abs(this.RightTop.Y - tempDataBounds.RightTop.Y);
			if (tmpDelta > delta)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 取得矩形范围值的HashCode
		/// </summary>
		/// <returns>矩形范围的HashCode</returns>
		public override int GetHashCode()
		{
			// Concatenating doubles uses the current culture's default formatting, so unlike
			// ToString this string depends on culture settings.
			string dress = this.LeftBottom.X + "," + this.LeftBottom.Y + "," + this.RightTop.X + "," + this.RightTop.Y;
			return dress.GetHashCode();
		}

		/// <summary>
		/// 将地理范围转换成字符串
		/// </summary>
		/// <returns>转换后的字符串</returns>
		public override string ToString()
		{
			// Four round-trip (R) values in left,bottom,right,top order with invariant formatting,
			// so the text parses back to the same doubles under any culture.
			return this.LeftBottom.X.ToString("R", NumberFormatInfo.InvariantInfo) + ","
				+ this.LeftBottom.Y.ToString("R", NumberFormatInfo.InvariantInfo) + ","
				+ this.RightTop.X.ToString("R", NumberFormatInfo.InvariantInfo) + ","
				+ this.RightTop.Y.ToString("R", NumberFormatInfo.InvariantInfo);
		}
		#endregion
	}

}
