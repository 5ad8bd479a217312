/*
 * Keeps user-defined ellipses and elliptic arcs in a dictionary keyed by id, with one stored
 * cursor for stepping through them. Add builds an arc from the given geometry and style, but only
 * when the center is non-null and the id is new. Insert updates an existing entry in place, or
 * falls back to the matching Add overload. To iterate, call MoveFirst, read Current, and call
 * MoveNext for each further step, using Count to know how many steps there are. Adding or removing
 * entries after MoveFirst means MoveFirst must be called again before iterating.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperMap.IS.AjaxControl.Utility;
namespace SuperMap.IS.AjaxControls.Utility
{
    /// <summary>
    /// 用户自定义椭圆集合
    /// </summary>
    [Serializable]
    public class CustomEllipticArcs
    {

        /// <summary>
        /// Holds every arc under the id it was added with; the same id is also written to the arc's
        /// ID property.
        /// </summary>
        private Dictionary<string, CustomEllipticArc> ellipticArcs;
        /// <summary>
        /// Held as the non-generic interface, so the dictionary's struct enumerator is boxed once
        /// and MoveNext advances this stored instance rather than a copy. Its Current is a boxed
        /// KeyValuePair, which Current below unboxes.
        /// </summary>
        private System.Collections.IEnumerator ellipticArcsItor;
        /// <summary>
        /// 构造方法
        /// </summary>
        public CustomEllipticArcs()
        {
            this.ellipticArcs = new Dictionary<string, CustomEllipticArc>();
            // The cursor starts before the first entry of the empty dictionary, so reading Current
            // before MoveFirst makes the dictionary enumerator throw InvalidOperationException.
            this.ellipticArcsItor = this.ellipticArcs.GetEnumerator();
        }
        /// <summary>
        /// 获取椭圆数量
        /// </summary>
        public int Count
        {
            get { return this.ellipticArcs.Count; }
        }
        /// <summary>
        /// 获取当前迭代器指向的椭圆
        /// </summary>
        public CustomEllipticArc Current
        {
            // Valid only after MoveFirst or MoveNext has landed on an entry. On an empty
            // collection, or past the last entry, the dictionary enumerator throws
            // InvalidOperationException.
            get { return ((KeyValuePair<string, CustomEllipticArc>)this.ellipticArcsItor.Current).Value; }
        }
        /// <summary>
        /// 根据id获取对应的椭圆
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CustomEllipticArc this[string id]
        {
            // An unknown id throws KeyNotFoundException rather than returning null.
            get { return this.ellipticArcs[id]; }
        }
        /// <summary>
        /// 根据id删除对应的椭圆
        /// </summary>
        /// <param name="id"></param>
        public void Remove(string id)
        {
            // An unknown id is ignored. Removing a present id changes the dictionary, so an open
            // cursor must be restarted with MoveFirst.
            this.ellipticArcs.Remove(id);
        }
        /// <summary>
        /// 清除所有椭圆
        /// </summary>
        public void Clear()
        {
            // After clearing, the old cursor cannot be used for further stepping; MoveFirst
            // creates a new one.
            this.ellipticArcs.Clear();
            this.ellipticArcs.GetEnumerator();
        }
        /// <summary>
        /// 将迭代器移动到下一个椭圆
        /// </summary>
        public void MoveNext()
        {
            // The bool from the enumerator is discarded, so running past the end is not reported
            // here, and callers bound the loop with Count. If entries were added or removed since
            // MoveFirst, this throws InvalidOperationException.
            this.ellipticArcsItor.MoveNext();
        }
        /// <summary>
        /// 将迭代器移动到第一个椭圆
        /// </summary>
        public void MoveFirst()
        {
            // A fresh enumerator is taken so that changes made since the previous one do not break
            // iteration. Reset puts it before the first entry and MoveNext lands on the first.
            // With three arcs, for example, MoveFirst plus two MoveNext calls visits all three.
            this.ellipticArcsItor = this.ellipticArcs.GetEnumerator();
            this.ellipticArcsItor.Reset();
            this.ellipticArcsItor.MoveNext();
        }
        /// <summary>
        /// 返回一个与当前集合椭圆信息相同的椭圆的数组
        /// </summary>
        /// <returns></returns>
        public CustomEllipticArc[] CopyTo()
        {
            // Copies the values in dictionary enumeration order; an empty collection yields a
            // zero-length array. Later Add or Remove calls do not change the length or slots of
            // the returned array.
            CustomEllipticArc[] customStrokePaths = new CustomEllipticArc[this.ellipticArcs.Count];
            this.ellipticArcs.Values.CopyTo(customStrokePaths, 0);
            return customStrokePaths;
        }
        /// <summary>
        ///添加椭圆或椭圆弧
        /// </summary>
        /// <param name="id">椭圆或椭圆弧唯一标识</param>
        /// <param name="center">中心点</param>
        /// <param name="semiMajorAxis">长半轴</param>
        /// <param name="semiMinorAxis">短半轴</param>
        /// <param name="startAngle">起始角度</param>
        /// <param name="endAngle">终止角度</param>
        public void Add(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle)
        {
            // Uses a default style of a 1px blue stroke at opacity 1. ZIndex and GroupID keep
            // whatever values a new CustomEllipticArc starts with.
            Add(id, center, semiMajorAxis, semiMinorAxis, startAngle, endAngle, "1px", "blue", 1);

        }
        /// <summary>
        ///添加椭圆或椭圆弧
        /// </summary>
        /// <param name="id">椭圆或椭圆弧唯一标识</param>
        /// <param name="center">中心点</param>
        /// <param name="semiMajorAxis">长半轴</param>
        /// <param name="semiMinorAxis">短半轴</param>
        /// <param name="startAngle">起始角度</param>
        /// <param name="endAngle">终止角度</param>
        /// <param name="strokeWeight"> 线宽</param>
        /// <param name="strokeColor">线颜色</param>
        /// <param name="opacity">透明度</param>
        public void Add(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle, string strokeWeight, string strokeColor, double opacity)
        {
            // A null center, or an id already present, is dropped silently and the existing entry
            // stays unchanged. A null id with a non-null center reaches ContainsKey, which throws
            // ArgumentNullException.
            if (center == null || this.ellipticArcs.ContainsKey(id))
            {
                return;
            }
            CustomEllipticArc customEllipticArc = new CustomEllipticArc();
            customEllipticArc.ID = id;
            customEllipticArc.Center = center;
            customEllipticArc.SemiMajorAxis = semiMajorAxis;
            customEllipticArc.SemiMinorAxis = semiMinorAxis;
            customEllipticArc.StartAngle = startAngle;
            customEllipticArc.EndAngle = endAngle;
            customEllipticArc.StrokeWeight = strokeWeight;
            customEllipticArc.StrokeColor = strokeColor;
            customEllipticArc.Opacity = opacity;
            this.ellipticArcs.Add(id, customEllipticArc);
        }
        /// <summary>
        /// Same as the overload above, but also sets ZIndex and GroupID, so the arc can be layered
        /// and grouped.
        /// </summary>
        public void Add(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle, string strokeWeight, string strokeColor, double opacity, int zIndex, string groupID)
        {
            if (center == null || this.ellipticArcs.ContainsKey(id))
            {
                return;
            }
            CustomEllipticArc customEllipticArc = new CustomEllipticArc();
            customEllipticArc.ID = id;
            customEllipticArc.Center = center;
            customEllipticArc.SemiMajorAxis = semiMajorAxis;
            customEllipticArc.SemiMinorAxis = semiMinorAxis;
            customEllipticArc.StartAngle = startAngle;
            customEllipticArc.EndAngle = endAngle;
            customEllipticArc.StrokeWeight = strokeWeight;
            customEllipticArc.StrokeColor = strokeColor;
            customEllipticArc.Opacity = opacity;
            customEllipticArc.ZIndex = zIndex;
            customEllipticArc.GroupID = groupID;
            this.ellipticArcs.Add(id, customEllipticArc);
        }
        public void Insert(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle)
        {
            // An existing arc gets only new geometry and keeps its stroke, opacity, ZIndex and
            // GroupID. This path assigns center without the null check that the Add path applies.
            if (this.ellipticArcs.ContainsKey(id))
            {
                CustomEllipticArc customEllipticArc = this.ellipticArcs[id];
                customEllipticArc.Center = center;
                customEllipticArc.SemiMajorAxis = semiMajorAxis;
                customEllipticArc.SemiMinorAxis = semiMinorAxis;
                customEllipticArc.StartAngle = startAngle;
                customEllipticArc.EndAngle = endAngle;

            }
            else
            {
                Add(id, center, semiMajorAxis, semiMinorAxis, startAngle, endAngle);
            }
        }
        public void Insert(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle, string strokeWeight, string strokeColor, double opacity)
        {
            // Updates geometry and style, but an existing arc keeps its ZIndex and GroupID.
            if (this.ellipticArcs.ContainsKey(id))
            {
                CustomEllipticArc customEllipticArc = this.ellipticArcs[id];
                customEllipticArc.Center = center;
                customEllipticArc.SemiMajorAxis = semiMajorAxis;
                customEllipticArc.SemiMinorAxis = semiMinorAxis;
                customEllipticArc.StartAngle = startAngle;
                customEllipticArc.EndAngle = endAngle;
                customEllipticArc.StrokeWeight = strokeWeight;
                customEllipticArc.StrokeColor = strokeColor;
                customEllipticArc.Opacity = opacity;
            }
            else
            {
                Add(id, center, semiMajorAxis, semiMinorAxis, startAngle, endAngle, strokeWeight, strokeColor, opacity);
            }

        }
        public void Insert(string id, SuperMap.IS.Utility.MapCoord center, double semiMajorAxis, double semiMinorAxis, double startAngle, double endAngle, string strokeWeight, string strokeColor, double opacity, int zIndex, string groupID)
        {
            // Overwrites every settable field except ID, so the entry stays under the same key and
            // no entry is added or removed.
            if (this.ellipticArcs.ContainsKey(id))
            {
                CustomEllipticArc customEllipticArc = this.ellipticArcs[id];
                customEllipticArc.Center = center;
                customEllipticArc.SemiMajorAxis = semiMajorAxis;
                customEllipticArc.SemiMinorAxis = semiMinorAxis;
                customEllipticArc.StartAngle = startAngle;
                customEllipticArc.EndAngle = endAngle;
                customEllipticArc.StrokeWeight = strokeWeight;
                customEllipticArc.StrokeColor = strokeColor;
                customEllipticArc.Opacity = opacity;
                customEllipticArc.ZIndex = zIndex;
                customEllipticArc.GroupID = groupID;
            }
            else
            {
                Add(id, center, semiMajorAxis, semiMinorAxis, startAngle, endAngle, strokeWeight, strokeColor, opacity, zIndex, groupID);
            }

        }
    }
}
