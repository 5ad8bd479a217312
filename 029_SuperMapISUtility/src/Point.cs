/*
 * Defines the value types shared by map and screen code: an integer screen point with its origin
 * at the top-left, a double map point, and an integer screen rectangle made of two screen points.
 * Each writes its fields under short fixed keys in GetObjectData and reads them back in a
 * serialization constructor, so both sides must use the same key strings. Equality compares
 * coordinates by value, hashes come from comma-joined coordinate text, and ToString writes
 * invariant-culture numbers. The rectangle holds its corners by reference, computes width, height
 * and center from them on every access, and Resize moves only the right-bottom corner.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Security.Permissions;
namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 此类实现了一个屏幕坐标系下的点，以屏幕左上角为原点。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public class PixelCoord : ISerializable
    {
        /// <summary>
        /// 横坐标。
        /// </summary>
        public int X;

        /// <summary>
        /// 纵坐标。
        /// </summary>
        public int Y;

        /// <summary>
        /// 创建一个整数类型的屏幕坐标对象。
        /// </summary>
        public PixelCoord()
        {
        }

        /// <summary>
        /// 创建一个新的屏幕坐标对象，并将其坐标设置为给定的数值。
        /// </summary>
        /// <param name="x">横坐标。</param>
        /// <param name="y">纵坐标。</param>
        public PixelCoord(int x, int y)
        {
            // No range check is made, so negative values, meaning points left of or above the
            // screen origin, are accepted as given.
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// 创建并初始化一个新的整数类型的屏幕坐标对象，将其坐标值设置为给定的屏幕坐标对象。
        /// </summary>
        /// <param name="pixelCoord">屏幕坐标对象。</param>
        public PixelCoord(PixelCoord pixelCoord)
            : this(pixelCoord.X, pixelCoord.Y)
        {
        }

        /// <summary>
        /// 序列化对象时用于获取数据。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The keys "X" and "Y" must match the ones read in the serialization constructor;
            // renaming either side breaks reading data written earlier.
            info.AddValue("X", this.X);
            info.AddValue("Y", this.Y);
        }

        /// <summary>
        /// 用于序列化的构造函数。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        protected PixelCoord(SerializationInfo info, StreamingContext context)
        {
            // Protected rather than private because the class is not sealed, so a derived class
            // can pass the serialization data on to this constructor from its own one.
            this.X = info.GetInt32("X");
            this.Y = info.GetInt32("Y");
        }

        /// <summary>
        /// 将此对象转换为描述它的字符串 [X,Y]。
        /// </summary>
        /// <returns>格式化字符串。</returns>
        public override string ToString()
        {
            // The invariant format keeps the output independent of the current culture; a point at
            // (10, -3) prints as "10,-3".
            return X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 重写基类 Object 的 Equals 方法，判断此对象是否等于给定的屏幕坐标对象。
        /// </summary>
        /// <param name="obj">屏幕坐标对象。</param>
        /// <returns>如果该对象等于给定的对象返回 true，否则返回 false。</returns>
        public override bool Equals(object obj)
        {
            // Null is rejected before the identity check, so Equals(null) is always false.
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(obj, this))
            {
                return true;
            }
            PixelCoord pixelCoord = obj as PixelCoord;
            if (pixelCoord == null)
            {
                return false;
            }
            // Two points are equal exactly when X and Y both match; the runtime type is not
            // checked, so an instance of a derived class equals a plain PixelCoord with the same
            // coordinates.
            if (pixelCoord.X == X && pixelCoord.Y == Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重写基类 Object 的 GetHashCode 方法，返回此屏幕坐标对象的哈希值。
        /// </summary>
        /// <returns>哈希值。</returns>
        public override int GetHashCode()
        {
            // The hash comes from the text "X,Y", for example "3,4", so points that are equal
            // under Equals always hash alike; the comma keeps (1,23) and (12,3) from producing the
            // same text.
            string hashText = X + "," + Y;
            return hashText.GetHashCode();
        }
    }

    /// <summary>
    /// 此类实现了一个地图坐标系下的点。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public sealed class MapCoord : ISerializable
    {
        /// <summary>
        /// X坐标。
        /// </summary>
        public double X;

        /// <summary>
        /// Y坐标。
        /// </summary>
        public double Y;

        /// <summary>
        /// 创建一个地图坐标。
        /// </summary>
        public MapCoord()
        {
        }

        /// <summary>
        /// 创建一个地图坐标，将其设置为给定的数值。
        /// </summary>
        /// <param name="x">X坐标。</param>
        /// <param name="y">Y坐标。</param>
        public MapCoord(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary>
        /// 创建一个地图坐标，将其设置为给出的地图坐标。
        /// </summary>
        /// <param name="mapCoord">地图坐标对象。</param>
        public MapCoord(MapCoord mapCoord)
            : this(mapCoord.X, mapCoord.Y)
        {
        }

        #region IMapCoord成员

        /// <summary>
        /// 将此地图坐标偏移指定的数值。
        /// </summary>
        /// <param name="offsetX">横坐标的偏移量。</param>
        /// <param name="offsetY">纵坐标的偏移量。</param>
        public void Offset(double offsetX, double offsetY)
        {
            // Offset changes this instance in place; for example (100, 50) offset by (-10, 5)
            // becomes (90, 55), while a copy made earlier with the copy constructor keeps (100,
            // 50).
            this.X = this.X + offsetX;
            this.Y = this.Y + offsetY;
        }

        #endregion

        #region ISerializable 成员

        /// <summary>
        /// 序列化对象时用于获取数据。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys pair with the private constructor below, which is private because the
            // class is sealed and only the serializer calls it.
            info.AddValue("X", this.X);
            info.AddValue("Y", this.Y);
        }

        /// <summary>
        /// 用于序列化的构造函数。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        private MapCoord(SerializationInfo info, StreamingContext context)
        {
            X = info.GetDouble("X");
            Y = info.GetDouble("Y");
        }

        #endregion


        /// <summary>
        /// 重写基类 Object 的 Equals 方法，判断此对象是否等于给定的地图坐标对象。
        /// </summary>
        /// <param name="obj">地图坐标对象。</param>
        /// <returns>如果该对象等于给定的对象返回 true，否则返回 false。</returns>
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
            MapCoord mapCoord = obj as MapCoord;
            if (mapCoord == null)
            {
                return false;
            }
            // Coordinates are compared exactly, so values that differ only by rounding, such as
            // 0.1 + 0.2 and 0.3, make two map points unequal.
            if (mapCoord.X == X && mapCoord.Y == Y)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 重写基类 Object 的 GetHashCode 方法，返回此地图坐标对象的哈希值。
        /// </summary>
        /// <returns>哈希值。</returns>
        public override int GetHashCode()
        {
            // The hash comes from the default text of both coordinates, so two points that are
            // equal under Equals produce the same text and therefore the same hash.
            string hashText = X + "," + Y;
            return hashText.GetHashCode();
        }

        /// <summary>
        ///  将此对象转换为描述它的字符串 [X,Y]。
        /// </summary>
        /// <returns>格式化字符串。</returns>
        public override string ToString()
        {
            // The "R" round-trip format asks for enough digits that parsing the text gives back
            // the same double, and the invariant culture keeps the decimal point a dot; (116.397,
            // 39.908) prints as "116.397,39.908".
            return X.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo) + "," + Y.ToString("R", System.Globalization.NumberFormatInfo.InvariantInfo);
        }
    }

    /// <summary>
    /// 此类实现了一个屏幕坐标能够表示的图形。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.MSInternal", "CA904:DeclareTypesInMicrosoftOrSystemNamespace", Justification = "SuperMap. It's safe to be here.")]
    [Serializable]
    public class PixelRect : ISerializable
    {
        /// <summary>
        /// 矩形左上角的点。
        /// </summary>
        public PixelCoord LeftTop;

        /// <summary>
        /// 矩形右下角的点。
        /// </summary>
        public PixelCoord RightBottom;

        /// <summary>
        /// 矩形的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                // Right minus left with no ordering check, so a rectangle whose corners are
                // swapped reports a negative width; a left of 30 and a right of 10 give -20.
                return this.RightBottom.X - this.LeftTop.X;
            }
        }

        /// <summary>
        /// 矩形的高度。
        /// </summary>
        public int Height
        {
            get
            {
                // Screen Y grows downward, so bottom minus top is the height; as with Width,
                // swapped corners give a negative value.
                return this.RightBottom.Y - this.LeftTop.Y;
            }
        }       

        /// <summary>
        /// 矩形的中心点。
        /// </summary>
        public PixelCoord Center
        {
            get
            {
                // Integer division truncates, so corners (0,0) and (5,3) give a center of (2,1); a
                // new point is built on every call, so changing the returned object does not move
                // the rectangle.
                return new PixelCoord((LeftTop.X + RightBottom.X) / 2, (LeftTop.Y + RightBottom.Y) / 2);
            }
        }

        /// <summary>
        /// 初始化一个矩形。
        /// </summary>
        public PixelRect()
        {
            // Both corners start as separate points at the origin, giving a width and height of
            // zero.
            this.LeftTop = new PixelCoord();
            this.RightBottom = new PixelCoord();
        }

        /// <summary>
        /// 创建一个给定左上角和右下角顶点的矩形。
        /// </summary>
        /// <param name="leftTop">矩形的左上角。</param>
        /// <param name="rightBottom">矩形的右下角。</param>
        public PixelRect(PixelCoord leftTop, PixelCoord rightBottom)
        {
            // The given point objects are stored as they are, not copied, so later changes made
            // through the caller's references, or by Resize through this rectangle, are seen on
            // both sides.
            this.LeftTop = leftTop;
            this.RightBottom = rightBottom;
        }

        /// <summary>
        /// 创建一个从坐标原点开始，给定宽度和高度的矩形。
        /// </summary>
        /// <param name="width">矩形的宽度。</param>
        /// <param name="height">矩形的高度。</param>
        public PixelRect(int width, int height)
            : this(0, 0, width, height)
        {
        }

        /// <summary>
        /// 创建一个给定四边坐标的矩形。
        /// </summary>
        /// <param name="left">左边。</param>
        /// <param name="top">上边。</param>
        /// <param name="right">右边。</param>
        /// <param name="bottom">下边。</param>
        public PixelRect(int left, int top, int right, int bottom)
        {
            // Each corner becomes a new point; the width-and-height constructor chains here with
            // left and top set to 0, so PixelRect(40, 30) spans (0,0) to (40,30).
            this.LeftTop = new PixelCoord(left, top);
            this.RightBottom = new PixelCoord(right, bottom);
        }

        /// <summary>
        /// 创建一个具有给出的屏幕矩形拷贝。
        /// </summary>
        /// <param name="pixelRect">屏幕坐标矩形对象。</param>
        public PixelRect(PixelRect pixelRect)
        {
            // The corners are copied into new points, so resizing the copy leaves the original
            // rectangle unchanged.
            this.LeftTop = new PixelCoord(pixelRect.LeftTop);
            this.RightBottom = new PixelCoord(pixelRect.RightBottom);
        }

        /// <summary>
        /// 用于序列化的构造函数。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        protected PixelRect(SerializationInfo info, StreamingContext context)
        {
            // The keys "LT" and "RB" must match those written in GetObjectData; each corner is
            // rebuilt through PixelCoord's own serialization constructor.
            LeftTop = (PixelCoord)info.GetValue("LT", typeof(PixelCoord));
            RightBottom = (PixelCoord)info.GetValue("RB", typeof(PixelCoord));
        }

        /// <summary>
        /// 序列化对象时用于获取数据。
        /// </summary>
        /// <param name="info">表示将被序列化或序列化的对象的全部数据。</param>
        /// <param name="context">序列化上下文。</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("LT", this.LeftTop);
            info.AddValue("RB", this.RightBottom);
        }

        /// <summary>
        /// 重写基类 Object 的 Equals 方法，判断此对象是否等于给定的任意对象。
        /// </summary>
        /// <param name="obj">待比较的对象。</param>
        /// <returns>如果该对象等于给定的对象则返回 true，否则返回 false。</returns>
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
            PixelRect rect = obj as PixelRect;
            if (rect == null)
            {
                return false;
            }
            // Each corner is compared with object.Equals, which calls PixelCoord.Equals and also
            // counts two null corners as equal.
            if (!object.Equals(this.LeftTop, rect.LeftTop))
            {
                return false;
            }
            if (!object.Equals(this.RightBottom, rect.RightBottom))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 重写 Object 基类的 GetHashCode 方法，返回此屏幕坐标矩形对象的哈希值。
        /// </summary>
        /// <returns>屏幕坐标矩形对象的哈希值。</returns>
        public override int GetHashCode()
        {
            // The hash comes from the four corner values joined by commas, such as "0,0,5,3" for
            // corners (0,0) and (5,3), so equal rectangles hash alike.
            string hashText = LeftTop.X + "," + LeftTop.Y + "," + RightBottom.X + "," + RightBottom.Y;
            return hashText.GetHashCode();
        }

        /// <summary>
        /// 返回当前 PixelRect 对象以描述其左上、右下顶点的屏幕坐标值。格式为 “X,Y，X,Y”。
        /// </summary>
        /// <returns>描述左上、右下顶点屏幕坐标值的字符串。格式为 “X,Y，X,Y”。</returns>
        public override string ToString()
        {
            // The output is left, top, right and bottom in that order; a rectangle from (10,10) to
            // (30,20) prints as "10,10,30,20".
            return LeftTop.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + LeftTop.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + RightBottom.X.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "," + RightBottom.Y.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// 此方法调整此屏幕坐标矩形的大小。
        /// </summary>
        /// <param name="width">新的宽度。</param>
        /// <param name="height">新的高度。</param>
        public void Resize(int width, int height)
        {
            // Negative sizes are rejected, while zero is allowed and moves the right-bottom corner
            // onto the left-top one.
            if (width < 0)
            {
                throw new ArgumentOutOfRangeException("width");
            }
            if (height < 0)
            {
                throw new ArgumentOutOfRangeException("height");
            }
            // The change is worked out relative to the current size: for corners (10,10) and
            // (30,20), the current size is 20 by 10, and Resize(50, 5) gives offsets 30 and -5, so
            // the right-bottom corner moves to (60,15).
            int offsetX = width - this.Width;
            int offsetY = height - this.Height;
            // Only RightBottom moves, and it is changed in place, so LeftTop stays fixed and a
            // point shared with a caller through the two-point constructor changes as well.
            this.RightBottom.X += offsetX;
            this.RightBottom.Y += offsetY;
        }
    }
}
