namespace SuperMap.IS.WebControls.Utility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using SuperMap.IS.Utility;

    /// <summary>
    ///  Custom Layer
    /// </summary>
    public class CustomLayer
    {
        /// <summary>
        /// 点要素集合
        /// </summary>
        public CustomMarks Marks;

        /// <summary>
        /// 线要素集合
        /// </summary>
        public CustomLines Lines;

        /// <summary>
        /// 面要素集合
        /// </summary>
        public CustomPolygons Polygons;

        /// <summary>
        /// 图层是否可见
        /// </summary>
        public bool Visible;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomLayer()
        {
            Marks = new CustomMarks();
            Lines = new CustomLines();
            Polygons = new CustomPolygons();
        }

        /// <summary>
        /// 总对象数
        /// </summary>
        public int Count {
            get {
                int markCount = 0, lineCount = 0, polygonCount = 0;
                // Any collection set to null counts as zero, so Count never throws.
                if (Marks != null) {
                    markCount = Marks.Count;
                }
                if (Lines != null) {
                    lineCount = Lines.Count;
                }
                if (Polygons != null) {
                    polygonCount = Polygons.Count;
                }

                return markCount + lineCount + polygonCount;
            }
        }

        /// <summary>
        /// 制空
        /// </summary>
        public void Clear()
        {
            // Only empties the collections; Visible is left unchanged.
            if (Marks != null) {
                Marks.Clear();
            }

            if (Lines != null) {
                Lines.Clear();
            }

            if (Polygons != null) {
                Polygons.Clear();
            }
        }
    }

    /// <summary>
    ///  Custom Marks
    /// </summary>
    public class CustomMarks
    {
        private Dictionary<String, CustomMark> marks;
        /// <summary>
        /// Cursor used by MoveFirst, MoveNext and Current. Adding or removing a mark invalidates
        /// it, and the next MoveNext then throws InvalidOperationException; call MoveFirst again
        /// after any change.
        /// </summary>
        private IEnumerator<KeyValuePair<String, CustomMark>> marksItor;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomMarks()
        {
            marks = new Dictionary<String, CustomMark>();
            marksItor = marks.GetEnumerator();
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int Count {
            get { return marks.Count; }
        }

        /// <summary>
        /// 当前点
        /// </summary>
        public CustomMark Current {
            // Before MoveFirst, or after the end of the marks, this returns null rather than
            // throwing.
            get { return marksItor.Current.Value; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>包含多个信息的CustomMark</returns>
        public CustomMark this[string id]
        {
            // Throws KeyNotFoundException for an unknown id; an id that may be missing should be
            // checked through Insert or Add first.
            get { return marks[id]; }
        }

        /// <summary>
        /// 移除特定元素
        /// </summary>
        /// <param name="id">id</param>
        public void Remove(string id)
        {
            // Removing an unknown id does nothing.
            marks.Remove(id);
        }

        /// <summary>
        /// 制空
        /// </summary>
        public void Clear()
        {
            marks.Clear();
        }

        /// <summary>
        /// 移动到第一个点
        /// </summary>
        public void MoveFirst()
        {
            // A fresh enumerator is taken each time, so MoveFirst also picks up marks added since
            // the last walk.
            marksItor = marks.GetEnumerator();
            marksItor.Reset();
            // The cursor is left on the first mark; with no marks Current returns null.
            marksItor.MoveNext();
        }

        /// <summary>
        /// 移动到下一个点
        /// </summary>
        public void MoveNext()
        {
            marksItor.MoveNext();
        }

        /// <summary>
        /// 返回一个CustomMark对象的复制
        /// </summary>
        /// <returns>复制后对象</returns>
        public CustomMark[] CopyTo()
        {
            // Only the array is new; the marks in it are the same objects held in the dictionary.
            // The order follows the dictionary, not insertion.
            CustomMark[] tmarks = new CustomMark[marks.Count];
            marks.Values.CopyTo(tmarks, 0);
            return tmarks;
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        public void Add(string id, double x, double y, string innerHtml)
        {
            // Defaults are center-middle alignment and a size of 0 x 0.
            Add(id, x, y, innerHtml, CustomMarkAlignStyle.CenterMiddle);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle)
        {
            Add(id, x, y, innerHtml, alignStyle, 0, 0);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void Add(string id, double x, double y, string innerHtml, int width, int height)
        {
            // Unlike the other short overloads, giving a size without an alignment uses
            // LeftMiddle.
            Add(id, x, y, innerHtml, CustomMarkAlignStyle.LeftMiddle, width, height);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width,
                        int height)
        {
            Add(id, x, y, innerHtml, alignStyle, width, height, string.Empty);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="cssid">样式id</param>
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width,
                        int height, string cssid)
        {
            // An empty id or a negative size throws; a zero size is allowed.
            if ((id == null) || (id.Length == 0) || (width < 0) || (height < 0)) {
                throw new ArgumentException(
                        WebControlUtility.TextResources.GetString("CustomDivCollection_Des_error"));
            }

            // A duplicate id is ignored silently, so the first mark is kept. Use Insert to replace
            // it.
            if (marks.ContainsKey(id)) {
                return;
            }

            CustomMark mark = new CustomMark();
            mark.ID = id;
            mark.X = x;
            mark.Y = y;
            mark.Width = width;
            mark.Height = height;
            mark.InnerHtml = innerHtml;
            mark.CSSID = cssid;
            mark.AlignStyle = alignStyle;
            marks.Add(id, mark);
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        public void Insert(string id, double x, double y, string innerHtml)
        {
            // Insert updates an existing mark, changing only the fields this overload takes. That
            // path skips Add's checks, so a negative size is accepted there.
            if (marks.ContainsKey(id)) {
                CustomMark mark = marks[id];
                mark.X = x;
                mark.Y = y;
                mark.InnerHtml = innerHtml;
            }
            else {
                Add(id, x, y, innerHtml);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle)
        {
            if (marks.ContainsKey(id)) {
                CustomMark mark = marks[id];
                mark.X = x;
                mark.Y = y;
                mark.InnerHtml = innerHtml;
                mark.AlignStyle = alignStyle;
            }
            else {
                Add(id, x, y, innerHtml, alignStyle);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void Insert(string id, double x, double y, string innerHtml, int width, int height)
        {
            if (marks.ContainsKey(id)) {
                CustomMark mark = marks[id];
                mark.X = x;
                mark.Y = y;
                mark.InnerHtml = innerHtml;
                mark.Width = width;
                mark.Height = height;
            }
            else {
                Add(id, x, y, innerHtml, width, height);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width,
                           int height)
        {
            if (marks.ContainsKey(id)) {
                CustomMark mark = marks[id];
                mark.X = x;
                mark.Y = y;
                mark.Width = width;
                mark.Height = height;
                mark.InnerHtml = innerHtml;
                mark.AlignStyle = alignStyle;
            }
            else {
                Add(id, x, y, innerHtml, alignStyle, width, height);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="innerHtml">html</param>
        /// <param name="alignStyle">alignStyle</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="cssid">样式id</param>
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width,
                           int height, string cssid)
        {
            // Updates every field except the id; a new id goes through Add and its checks.
            if (marks.ContainsKey(id)) {
                CustomMark mark = marks[id];
                mark.X = x;
                mark.Y = y;
                mark.Width = width;
                mark.Height = height;
                mark.InnerHtml = innerHtml;
                mark.CSSID = cssid;
                mark.AlignStyle = alignStyle;
            }
            else {
                Add(id, x, y, innerHtml, alignStyle, width, height, cssid);
            }
        }
    }

    /// <summary>
    ///  Custom Lines
    /// </summary>
    public class CustomLines
    {
        private Dictionary<String, CustomLine> lines;
        private IEnumerator<KeyValuePair<String, CustomLine>> linesItor;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomLines()
        {
            lines = new Dictionary<String, CustomLine>();
            linesItor = lines.GetEnumerator();
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int Count {
            get { return lines.Count; }
        }

        /// <summary>
        /// 当前对象
        /// </summary>
        public CustomLine Current {
            // Like marks, this returns null before MoveFirst or past the end, and the cursor is
            // invalidated by any change.
            get { return linesItor.Current.Value; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>线</returns>
        public CustomLine this[string id]
        {
            get { return lines[id]; }
        }

        /// <summary>
        /// 移除特定元素
        /// </summary>
        /// <param name="id">id</param>
        public void Remove(string id)
        {
            lines.Remove(id);
        }

        /// <summary>
        /// 制空
        /// </summary>
        public void Clear()
        {
            lines.Clear();
        }

        /// <summary>
        /// 移到下一个对象
        /// </summary>
        public void MoveNext()
        {
            linesItor.MoveNext();
        }

        /// <summary>
        /// 移动到第一个对象
        /// </summary>
        public void MoveFirst()
        {
            linesItor = lines.GetEnumerator();
            linesItor.Reset();
            linesItor.MoveNext();
        }

        /// <summary>
        /// 一个CustomLine对象的副本
        /// </summary>
        /// <returns>副本结果</returns>
        public CustomLine[] CopyTo()
        {
            CustomLine[] tlines = new CustomLine[lines.Count];
            lines.Values.CopyTo(tlines, 0);
            return tlines;
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        public void Add(string id, MapCoord[] points)
        {
            // Defaults are a 1px blue line drawn fully opaque (opacity 1).
            Add(id, points, "1px", "blue", 1);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="opacity">不透明度</param>
        public void Add(string id, MapCoord[] points, double opacity)
        {
            Add(id, points, "1px", "blue", opacity);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="strokeWeight">stroke Weight</param>
        /// <param name="strokeColor">stroke Color</param>
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            Add(id, points, strokeWeight, strokeColor, 1);
        }

        /// <summary>
        /// 添加元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="strokeWeight">stroke Weight</param>
        /// <param name="strokeColor">stroke Color</param>
        /// <param name="opacity">不透明度</param>
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity)
        {
            // A null or empty point array or a duplicate id is ignored without an error; a null id
            // throws from ContainsKey.
            if ((points == null) || (points.Length <= 0) || lines.ContainsKey(id)) {
                return;
            }

            CustomLine line = new CustomLine();
            line.ID = id;
            // The point array is stored by reference, so later changes to it move the line.
            line.Points = points;
            line.StrokeWeight = strokeWeight;
            line.StrokeColor = strokeColor;
            line.Opacity = opacity;
            lines.Add(id, line);
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        public void Insert(string id, MapCoord[] points)
        {
            // An existing line is updated in place. Here the points are not checked, so null or
            // empty points can replace valid ones.
            if (lines.ContainsKey(id)) {
                CustomLine line = lines[id];
                line.Points = points;
            }
            else {
                // A new id goes through Add, which drops it if the points are empty.
                Add(id, points);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="opacity">不透明度</param>
        public void Insert(string id, MapCoord[] points, double opacity)
        {
            if (lines.ContainsKey(id)) {
                CustomLine line = lines[id];
                line.Points = points;
                line.Opacity = opacity;
            }
            else {
                Add(id, points, opacity);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="strokeWeight">stroke Weight</param>
        /// <param name="strokeColor">stroke Color</param>
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            if (lines.ContainsKey(id)) {
                CustomLine line = lines[id];
                line.Points = points;
                line.StrokeWeight = strokeWeight;
                line.StrokeColor = strokeColor;
            }
            else {
                Add(id, points, strokeWeight, strokeColor);
            }
        }

        /// <summary>
        /// 插入元素
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="points">points</param>
        /// <param name="strokeWeight">stroke Weight</param>
        /// <param name="strokeColor">stroke Color</param>
        /// <param name="opacity">不透明度</param>
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity)
        {
            if (lines.ContainsKey(id)) {
                CustomLine line = lines[id];
                line.Points = points;
                line.StrokeWeight = strokeWeight;
                line.StrokeColor = strokeColor;
                line.Opacity = opacity;
            }
            else {
                Add(id, points, strokeWeight, strokeColor, opacity);
            }
        }
    }
}
