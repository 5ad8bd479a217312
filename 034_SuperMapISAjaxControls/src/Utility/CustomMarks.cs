/*
 * Manages HTML marks placed at x,y coordinates, keyed by string id, with a stored cursor for
 * walking them. Add throws ArgumentException on an empty id or a negative width or height, skips
 * silently on a duplicate id, and otherwise builds and stores the mark. The shorter Add overloads
 * fill in bottomleft or custom alignment, zero size, empty CSS id, zIndex 0 and an empty group.
 * Insert changes the listed fields of an existing mark or hands off to Add. A walk is MoveFirst,
 * then Current and MoveNext, bounded by Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.AjaxControl.Utility;

namespace SuperMap.IS.AjaxControls.Utility
{
    [Serializable]
    public class CustomMarks
    {
        System.Collections.Generic.Dictionary<string, CustomMark> marks;
        /// <summary>
        /// Boxed enumerator, replaced by MoveFirst and advanced in place by MoveNext.
        /// </summary>
        System.Collections.IEnumerator marksItor;
        public CustomMarks(){
            marks = new System.Collections.Generic.Dictionary<string, CustomMark>();
            marksItor = (IEnumerator)marks.GetEnumerator();
        }
        public int Count
        {
            get
            {
                return marks.Count;
            }
        }

        public CustomMark Current
        {
            get
            {
                // Throws InvalidOperationException when the cursor is not on a mark, such as
                // before MoveFirst or after the last MoveNext.
                return ((KeyValuePair<string, CustomMark>)marksItor.Current).Value;
            }
        }

        public CustomMark this[string id] 
        {
            get
            {
                // Throws KeyNotFoundException for an unknown id.
                return this.marks[id];
            }
        }
        public void Remove(string id)
        {
            this.marks.Remove(id);
        }
        public void Clear()
        {
            this.marks.Clear();
        }
        public void MoveFirst()
        {
            // A fresh enumerator is taken so marks added since the last walk are seen. On an empty
            // collection, MoveNext leaves it past the end and Current throws.
            this.marksItor = (IEnumerator)marks.GetEnumerator();
            this.marksItor.Reset();
            this.marksItor.MoveNext();
        }
        public void MoveNext()
        {
            // The bool result is dropped, so count steps against Count.
            this.marksItor.MoveNext();
        }
        public CustomMark[] CopyTo()
        {
            CustomMark[] arirs = new CustomMark[this.marks.Count];
            this.marks.Values.CopyTo(arirs, 0);
            return arirs;
        }

        public void Add(string id, double x, double y, string innerHtml)
        {
            // Defaults to bottomleft alignment and, through the next overload, to zero width and
            // height.
            this.Add(id, x, y, innerHtml, CustomMarkAlignStyle.bottomleft);
        }
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle)
        { 
            this.Add(id, x, y, innerHtml, alignStyle, 0, 0);
        }
        public void Add(string id, double x, double y, string innerHtml, int width, int height)
        {
            // Giving an explicit size selects the custom alignment style.
            this.Add(id, x, y, innerHtml, CustomMarkAlignStyle.custom, width, height);
        }
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height)
        {
            // Routes to the ten-argument overload with an empty CSS id, zIndex 0 and an empty
            // group, so the eight-argument overload is reached only by direct calls.
            this.Add(id, x, y, innerHtml, alignStyle, width, height, string.Empty, 0, string.Empty);
        }
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height,string cssid)
        {
            // Validation comes before the duplicate check, so an invalid call throws even when the
            // id is already present. For example, Add("m", 0, 0, "x", 10, -1) throws, while zero
            // sizes pass.
            if (id == null || id.Length == 0 || width<0||height<0)
            {
                throw new ArgumentException(Resources.CustomDivCollection_Des_error);
            }
            // A valid duplicate id is ignored, and the first mark keeps its values.
            if (this.marks.ContainsKey(id))
            {
                return;
            }
            CustomMark r = new CustomMark();
            r.ID = id;
            r.X = x;
            r.Y = y;
            r.Width = width;
            r.Height = height;
            r.InnerHtml = innerHtml;
            r.CSSID = cssid;
            r.AlignStyle = alignStyle;
            this.marks.Add(id, r);
        }
        public void Add(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height,string cssid, int zIndex, string groupID)
        {
            if ( id==null || id.Length == 0 || width < 0 || height < 0)
            {
                throw new ArgumentException(Resources.CustomDivCollection_Des_error);
            }
            if (this.marks.ContainsKey(id))
            {
                return;
            }
            CustomMark r = new CustomMark();
            r.ID = id;
            r.X = x;
            r.Y = y;
            r.Width = width;
            r.Height = height;
            r.InnerHtml = innerHtml;
            r.CSSID = cssid;
            r.AlignStyle = alignStyle;
            r.ZIndex = zIndex;
            r.GroupID = groupID;
            this.marks.Add(id, r);
        }

        public void Insert(string id, double x, double y, string innerHtml)
        {
            // A null id throws ArgumentNullException here in ContainsKey, and an unknown id goes
            // to Add, where an empty id throws ArgumentException. An existing mark only gets a new
            // position and content.
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.InnerHtml = innerHtml;
                return;
            }
            this.Add(id, x, y, innerHtml);
        }
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle)
        { 
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.InnerHtml = innerHtml;
                r.AlignStyle = alignStyle;
                return;
            }
            this.Add(id, x, y, innerHtml,alignStyle);
        }
        public void Insert(string id, double x, double y, string innerHtml, int width, int height)
        {
            // This update path skips Add's width and height checks, so a negative size is stored
            // on an existing mark but rejected for a new one. An existing mark keeps its
            // alignment, while a new mark gets custom alignment from Add.
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.InnerHtml = innerHtml;
                r.Width = width;
                r.Height = height;
                return;
            }
            this.Add(id, x, y, innerHtml, width, height);
        }
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height)
        {
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.Width = width;
                r.Height = height;
                r.InnerHtml = innerHtml;
                r.AlignStyle = alignStyle;
                return;
            }
            this.Add(id, x, y, innerHtml, alignStyle, width, height);
        }
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height,string cssid)
        {
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.Width = width;
                r.Height = height;
                r.InnerHtml = innerHtml;
                r.CSSID = cssid;
                r.AlignStyle = alignStyle;
                return;
            }
            this.Add(id, x, y, innerHtml, alignStyle, width, height,cssid);
        }
        public void Insert(string id, double x, double y, string innerHtml, CustomMarkAlignStyle alignStyle, int width, int height, string cssid, int zIndex, string groupID)
        {
            // Full update, including CSS id, ZIndex and GroupID.
            if (this.marks.ContainsKey(id))
            {
                CustomMark r = this.marks[id];
                r.X = x;
                r.Y = y;
                r.Width = width;
                r.Height = height;
                r.InnerHtml = innerHtml;
                r.CSSID = cssid;
                r.AlignStyle = alignStyle;
                r.ZIndex = zIndex;
                r.GroupID = groupID;
                return;
            }
            this.Add(id, x, y, innerHtml, alignStyle, width, height, cssid, zIndex, groupID);
        }
    }
}
