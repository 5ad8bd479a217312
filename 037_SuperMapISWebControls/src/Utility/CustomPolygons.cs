/*
 * Keeps drawable polygons in a dictionary keyed by ID, with overloads that add, update or remove
 * them and a cursor for walking them. Add ignores null or empty point arrays and IDs already
 * present. Insert updates an existing entry in place and otherwise delegates to the matching Add.
 * The cursor is one stored enumerator: MoveFirst creates it and lands on the first polygon,
 * MoveNext advances it, and Current reads the polygon under it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.Utility;

namespace SuperMap.IS.WebControls.Utility
{
	/// <summary>
	/// 这个类是用來在地图上画多边形的一个类。
	/// </summary>
    public class CustomPolygons
    {
        /// <summary>
        /// Polygons keyed by ID. IDs are unique and are compared with the default ordinal,
        /// case-sensitive string comparer.
        /// </summary>
        private Dictionary<string, CustomPolygon> polygons;
        /// <summary>
        /// Cursor shared by MoveFirst, MoveNext and Current. A dictionary enumerator is not valid
        /// across changes, so MoveFirst should be called again before the cursor is used after the
        /// collection changes.
        /// </summary>
        private IEnumerator polygonsItor;

        /// <summary>
        /// CustomPolygons 默认构造函数
        /// </summary>
        public CustomPolygons()
        {
            this.polygons = new Dictionary<string, CustomPolygon>();
            // The enumerator created here sits before any element, so Current is only usable after
            // MoveFirst.
            this.polygonsItor = polygons.GetEnumerator();
        }

        /// <summary>
        /// 返回多边形数量 <see cref="CustomPolygons"/>，只读
        /// </summary>
        public int Count
        {
            get
            {
                return this.polygons.Count;
            }
        }

        /// <summary>
        /// 返回当前多边形对象类 <see cref="CustomPolygon"/>，只读
        /// </summary>
        public CustomPolygon Current
        {
            get
            {
                // Unboxes the KeyValuePair returned by the non-generic enumerator and yields its
                // Value. It is valid only when the last MoveFirst or MoveNext landed on an entry.
                return ((KeyValuePair<string, CustomPolygon>)this.polygonsItor.Current).Value;
            }
        }

        /// <summary>
        /// 取得 在这个<see cref="CustomPolygons"/>对象中指定ID的多边形。
        /// </summary>
        public CustomPolygon this[string id]
        {
            get
            {
                // An unknown ID throws KeyNotFoundException.
                return this.polygons[id];
            }
        }

        /// <summary>
        /// 从这个<see cref="CustomPolygons"/>对象中指定删除的多边形。
        /// </summary>
        public void Remove(string id)
        {
            // An unknown ID is ignored.
            this.polygons.Remove(id);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // The cursor is not replaced here; MoveFirst starts iteration over again.
            this.polygons.Clear();
            this.polygons.GetEnumerator();
        }
        /// <summary>
        /// 迭代的移到下一个多边形
        /// </summary>
        public void MoveNext()
        {
            // The result of MoveNext is discarded, so reaching the end is not reported; a walk
            // ends after Count steps.
            this.polygonsItor.MoveNext();
        }

        /// <summary>
        /// 迭代回退到第一个多边形
        /// </summary>
        public void MoveFirst()
        {
            this.polygonsItor = polygons.GetEnumerator();
            this.polygonsItor.Reset();
            // Lands on the first entry. With no polygons, MoveNext finds nothing and Current is
            // not valid.
            this.polygonsItor.MoveNext();
        }

        /// <summary>
        /// 复制多边形
        /// </summary>
        public CustomPolygon[] CopyTo()
        {
            // Returns a new array in the dictionary's enumeration order. The array is separate
            // from the collection but holds the same CustomPolygon objects, so editing one changes
            // the stored polygon.
            CustomPolygon[] polygons=new CustomPolygon[this.polygons.Count];
            this.polygons.Values.CopyTo(polygons, 0);
            return polygons;
        }

        /// <summary>
        /// 添加一个多边形到<see cref="CustomPolygons"/>对象中去。
        /// 用默认的样式：StrokeWeight:1px;StrokeColor:blue;FillColor:yellow;FillOpacity:1。
        /// </summary>
        /// <param name="id">多边形ID</param>
        /// <param name="points">地图坐标点数组 <see cref="MapCoord"/></param>
        public void Add(string id, MapCoord[] points)
        {
            // The four-argument overloads are chosen by the type of the last argument: Add(id,
            // pts, "2px", "red") sets the stroke, while Add(id, pts, "red", 0.5) sets the fill.
            this.Add(id, points, "1px", "blue", "yellow", 1);
        }

        /// <summary>
        /// 添加一个多边形到<see cref="CustomPolygons"/>对象中去。
        /// 用默认的样式：FillColor:yellow;FillOpacity:1。
        /// </summary>
        /// <param name="id">多边形ID</param>
        /// <param name="points">地图坐标点数组 <see cref="MapCoord"/></param>
        /// <param name="strokeWeight">多边形画线宽</param>
        /// <param name="strokeColor">多边形画线颜色</param>
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            this.Add(id, points, strokeWeight, strokeColor, "yellow", 1);
        }

        /// <summary>
        /// 添加一个多边形到<see cref="CustomPolygons"/>对象中去。
        /// 用默认的样式：StrokeWeight:1px;StrokeColor:blue。
        /// </summary>
        /// <param name="id">多边形ID</param>
        /// <param name="points">地图坐标点数组 <see cref="MapCoord"/></param>
        /// <param name="fillColor">多边形填充颜色</param>
        /// <param name="fillOpacity">多边形填充颜色透明度，[0-1]</param>
        public void Add(string id, MapCoord[] points, string fillColor, double fillOpacity)
        {
            this.Add(id, points, "1px", "blue", fillColor, fillOpacity);
        }

        /// <summary>
        /// 添加一个多边形到<see cref="CustomPolygons"/>对象中去。
        /// </summary>
        /// <param name="id">多边形ID</param>
        /// <param name="points">地图坐标点数组 <see cref="MapCoord"/></param>
        /// <param name="strokeWeight">多边形画线宽</param>
        /// <param name="strokeColor">多边形画线颜色</param>
        /// <param name="fillColor">多边形填充颜色</param>
        /// <param name="fillOpacity">多边形填充颜色透明度，[0-1]</param>
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            // Null or empty point arrays and IDs already present are dropped without notice, so
            // Add never overwrites. A null ID makes ContainsKey throw ArgumentNullException.
            if (points == null || points.Length <= 0 || this.polygons.ContainsKey(id))
            {
                return;
            }
            CustomPolygon polygon = new CustomPolygon();
            polygon.ID = id;
            polygon.Points = points;
            polygon.StrokeWeight = strokeWeight;
            polygon.StrokeColor = strokeColor;
            polygon.FillColor = fillColor;
            polygon.FillOpacity = fillOpacity;

            // Reached only when the ID is new, so Dictionary.Add cannot throw for a duplicate key
            // here.
            this.polygons.Add(id, polygon);
        }

        /// <summary>
        /// 插入多边形，如果该ID的多边形存在则更新该多边形的坐标；如果不存在则添加。
        /// </summary>
        public void Insert(string id, MapCoord[] points)
        {
            // On update the points are stored as given, even null or empty, unlike the Add path.
            // All of the polygon's styles are kept.
            if (polygons.ContainsKey(id))
            {
                // 更新
                CustomPolygon polygon = polygons[id];
                polygon.Points = points;
            }
            else
            {
                // 添加
                this.Add(id, points);
            }
        }

        /// <summary>
        /// 插入多边形，如果该ID的多边形存在则更新该多边形的坐标和样式；如果不存在则添加。
        /// </summary>
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            // Updates only the stroke; an existing polygon keeps its fill color and opacity.
            if (polygons.ContainsKey(id))
            {
                // 更新
                CustomPolygon polygon = polygons[id];
                polygon.Points = points;
                polygon.StrokeWeight = strokeWeight;
                polygon.StrokeColor = strokeColor;
            }
            else
            {
                // 添加
                this.Add(id, points, strokeWeight, strokeColor);
            }
        }

        /// <summary>
        /// 插入多边形，如果该ID的多边形存在则更新该多边形的坐标和样式；如果不存在则添加。
        /// </summary>
        public void Insert(string id, MapCoord[] points, string fillColor, double fillOpacity)
        {
            // Updates only the fill; an existing polygon keeps its stroke weight and color.
            if (polygons.ContainsKey(id))
            {
                // 更新
                CustomPolygon polygon = polygons[id];
                polygon.Points = points;
                polygon.FillColor = fillColor;
                polygon.FillOpacity = fillOpacity;
            }
            else
            {
                // 添加
                this.Add(id, points, fillColor, fillOpacity);
            }
        }

        /// <summary>
        /// 插入多边形，如果该ID的多边形存在则更新该多边形的坐标和样式；如果不存在则添加。
        /// </summary>
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            // Replaces the points and all four styles of an existing polygon.
            if (polygons.ContainsKey(id))
            {
                // 更新
                CustomPolygon polygon = polygons[id];
                polygon.Points = points;
                polygon.StrokeWeight = strokeWeight;
                polygon.StrokeColor = strokeColor;
                polygon.FillColor = fillColor;
                polygon.FillOpacity = fillOpacity;
            }
            else
            {
                // 添加
                this.Add(id, points, strokeWeight, strokeColor, fillColor, fillOpacity);
            }
        }
    }
}
