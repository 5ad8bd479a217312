/*
 * Serializable descriptions of an overview map view and of a bus line. Overview holds a map name,
 * a URL string, a pixel viewer rectangle and map bounds. It also supplies a copy constructor plus
 * value-based Equals and GetHashCode, so instances can be compared or used as dictionary keys by
 * content. Both classes round-trip through a GetObjectData and a deserialization constructor that
 * share short string keys.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 鸟瞰图类
    /// </summary>
    [Serializable]
    public class Overview : ISerializable
    {
        public Overview()
        {
        }

        /// <summary>
        /// Strings are assigned directly, while Viewer and ViewBounds are rebuilt with new
        /// PixelRect and MapRect instances, so the copy's rectangles are distinct objects from the
        /// source's. Null rectangles stay null, and a null source throws NullReferenceException on
        /// the first line.
        /// </summary>
        public Overview(Overview overview)
        {
            this.MapName = overview.MapName;
            this.Url = overview.Url;
            if (overview.Viewer != null)
            {
                this.Viewer = new PixelRect(overview.Viewer);
            }
            if (overview.ViewBounds != null)
            {
                this.ViewBounds = new MapRect(overview.ViewBounds);
            }
        }

        /// <summary>
        /// Protected, so derived classes can chain to it with base(info, context).
        /// </summary>
        protected Overview(SerializationInfo info, StreamingContext context)
        {
            this.MapName = info.GetString("M");
            this.Url = info.GetString("U");
            this.Viewer = (PixelRect) info.GetValue("V", typeof(PixelRect));
            this.ViewBounds = (MapRect) info.GetValue("VB", typeof(MapRect));
        }

        /// <summary>
        /// Public rather than explicit, so it can be called directly on an Overview as well as
        /// through ISerializable.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("M", this.MapName);
            info.AddValue("U", this.Url);
            info.AddValue("V", this.Viewer);
            info.AddValue("VB", this.ViewBounds);
        }

        /// <summary>
        /// Builds a text key from the values Equals compares and hashes that string, so equal
        /// overviews give equal hashes. Null parts are skipped: with MapName "A", an 800 by 600
        /// Viewer and a null ViewBounds, the key is "A,800,600".
        /// </summary>
        public override int GetHashCode()
        {
            string hashText = this.MapName ?? string.Empty;
            if (this.Viewer != null)
            {
                hashText += ",";
                hashText = hashText + this.Viewer.Width + "," + this.Viewer.Height;
            }
            if (this.ViewBounds != null)
            {
                hashText += ",";
                if (this.ViewBounds.LeftBottom != null)
                {
                    hashText = hashText + this.ViewBounds.LeftBottom.X + "," + this.ViewBounds.LeftBottom.Y;
                }
                if (this.ViewBounds.RightTop != null)
                {
                    hashText = hashText + this.ViewBounds.RightTop.X + "," + this.ViewBounds.RightTop.Y;
                }
            }
            int hashCode = hashText.GetHashCode();
            hashText = null;
            return hashCode;
        }

        /// <summary>
        /// Equality compares the map name, the viewer size and the bounds corners of another
        /// Overview, the same values that feed the hash; Url and the viewer position are left out.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Overview other = obj as Overview;
            // The as cast also accepts subclasses, so an Overview can equal a derived instance
            // holding the same values. MapName uses string ==, which compares by value and treats
            // two nulls as equal.
            if (other == null || this.MapName != other.MapName)
            {
                return false;
            }
            // Passes when both viewers are null, or both are non-null with equal Width and Height.
            // For example, 800 by 600 against 800 by 601 returns false.
            if ((this.Viewer == null) != (other.Viewer == null)
                || (this.Viewer != null && (this.Viewer.Width != other.Viewer.Width || this.Viewer.Height != other.Viewer.Height)))
            {
                return false;
            }
            if ((this.ViewBounds == null) != (other.ViewBounds == null))
            {
                return false;
            }
            if (this.ViewBounds != null)
            {
                MapRect a = this.ViewBounds;
                MapRect b = other.ViewBounds;
                // Each corner must be null on both sides or have identical X and Y. The comparison
                // is exact, so coordinates that differ only by rounding make the overviews
                // unequal.
                if ((a.LeftBottom == null) != (b.LeftBottom == null)
                    || (a.LeftBottom != null && (a.LeftBottom.X != b.LeftBottom.X || a.LeftBottom.Y != b.LeftBottom.Y)))
                {
                    return false;
                }
                if ((a.RightTop == null) != (b.RightTop == null)
                    || (a.RightTop != null && (a.RightTop.X != b.RightTop.X || a.RightTop.Y != b.RightTop.Y)))
                {
                    return false;
                }
            }
            return true;
        }

        #region # 参数
        /// <summary>
        /// 地图名称
        /// </summary>
        public string MapName;

        /// <summary>
        /// 系统的位置
        /// </summary>
        public string Url;

        /// <summary>
        /// 地图显示窗口
        /// </summary>
        public PixelRect Viewer;

        /// <summary>
        /// 地图显示范围
        /// </summary>
        public MapRect ViewBounds;
        #endregion
    }

    /// <summary>
    /// All six fields are saved and restored under the keys below, and a null Points array
    /// round-trips as null.
    /// </summary>
    [Serializable]
    public sealed class BusLineItem : ISerializable
    {
        public BusLineItem()
        {
        }

        private BusLineItem(SerializationInfo info, StreamingContext context)
        {
            this.Direction = (BusLineDirection) info.GetValue("D", typeof(BusLineDirection));
            this.DirectionSign = info.GetString("DS");
            this.ID = info.GetInt32("I");
            this.Name = info.GetString("N");
            this.SmID = info.GetInt32("S");
            this.Points = (MapCoord[]) info.GetValue("P", typeof(MapCoord[]));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Direction);
            info.AddValue("DS", this.DirectionSign);
            info.AddValue("I", this.ID);
            info.AddValue("N", this.Name);
            info.AddValue("S", this.SmID);
            info.AddValue("P", this.Points);
        }

        public string Name;
        public int SmID;
        public int ID;
        public string DirectionSign;
        public BusLineDirection Direction;
        public MapCoord[] Points;
    }
}
