/*
 * Describes what to draw and how to frame it. It holds the geometries and their styles, a default
 * style, the pixel viewer rectangle, the center point, the scale, the geographic bounds and the
 * projection. It saves and restores all eight fields through custom serialization. Arrays and
 * nested objects are stored as single entries, and the formatter serializes each of their elements
 * with that element type's logic.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 几何对象参数类。
    /// </summary>
    [Serializable]
    public class GeometryParam : ISerializable
    {
        /// <summary>
        /// 几何对象。
        /// </summary>
        public Geometry[] Geometries;
        /// <summary>
        /// 样式数组。
        /// </summary>
        public Style[] Styles;
        /// <summary>
        /// 默认的样式。
        /// </summary>
        public Style DefaultStyle;
        /// <summary>
        /// 视图范围范围
        /// </summary>
        public PixelRect Viewer;
        /// <summary> 
        /// 显示中心点
        /// </summary>
        public MapCoord Center;
        /// <summary>
        /// 显示的比例尺。
        /// </summary>
        public double MapScale;
        /// <summary>
        /// 要显示的地理范围。
        /// </summary>
        public MapRect ViewBounds;
        /// <summary>
        /// 地图投影信息类。
        /// </summary>
        public PJCoordSys PJCoordSys;

        /// <summary>
        /// 几何对象参数类构造函数。
        /// </summary>
        public GeometryParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Eight entries are written, one per field. The constructor reads every key
            // unconditionally, so each one here is required.
            info.AddValue("G", this.Geometries);
            info.AddValue("S", this.Styles);
            info.AddValue("DS", this.DefaultStyle);
            info.AddValue("V", this.Viewer);
            info.AddValue("C", this.Center);
            // MapScale is the only primitive value here. It is stored as a double and read with
            // GetDouble.
            info.AddValue("MS", this.MapScale);
            info.AddValue("VB", this.ViewBounds);
            info.AddValue("PJ", this.PJCoordSys);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        protected GeometryParam(SerializationInfo info, StreamingContext context)
        {
            // GetValue returns an object, which is cast back to the declared field type. Arrays
            // come back as whole arrays, not one element at a time.
            this.Geometries = (Geometry[])info.GetValue("G", typeof(Geometry[]));
            this.Styles = (Style[])info.GetValue("S", typeof(Style[]));
            this.DefaultStyle = (Style)info.GetValue("DS", typeof(Style));
            // Viewer, Center, ViewBounds and PJCoordSys are nested objects. Each one is restored
            // through its own type's serialization.
            this.Viewer = (PixelRect)info.GetValue("V", typeof(PixelRect));
            this.Center = (MapCoord)info.GetValue("C", typeof(MapCoord));
            this.MapScale = info.GetDouble("MS");
            this.ViewBounds = (MapRect)info.GetValue("VB", typeof(MapRect));
            this.PJCoordSys = (PJCoordSys)info.GetValue("PJ", typeof(PJCoordSys));
        }
    }
}
