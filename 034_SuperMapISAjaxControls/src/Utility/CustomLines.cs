/*
 * Stores styled polylines under string ids and exposes them through one stored cursor plus a
 * snapshot array. Add creates a line only from a non-empty point array and an unused id, with
 * shorter overloads supplying a "1px" blue stroke and opacity 1. Insert overwrites the named
 * fields when the id exists and otherwise routes to the matching Add. Iteration is MoveFirst, then
 * Current and MoveNext, bounded by Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.AjaxControl.Utility;
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Utility
{
    [Serializable]
    public class CustomLines
    {
        System.Collections.Generic.Dictionary<string, CustomLine> lines;
        /// <summary>
        /// Boxed enumerator kept between calls, so MoveNext advances the same cursor that Current
        /// reads.
        /// </summary>
        System.Collections.IEnumerator linesItor;
        public CustomLines(){
            lines = new System.Collections.Generic.Dictionary<string, CustomLine>();
            linesItor = (IEnumerator)lines.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return lines.Count;
            }
        }

        public CustomLine Current
        {
            get
            {
                // Throws InvalidOperationException unless MoveFirst and MoveNext left the cursor
                // on an entry.
                return ((KeyValuePair<string, CustomLine>)linesItor.Current).Value;
            }
        }

        public CustomLine this[string id] 
        {
            get
            {
                return this.lines[id];
            }
        }

        public void Remove(string id)
        {
            this.lines.Remove(id);
        }
        public void Clear()
        {
            // Only the dictionary is emptied; the stored cursor still belongs to the old
            // enumeration, so call MoveFirst before walking again.
            this.lines.Clear();
        }

        public void MoveNext()
        {
            // Ignores the bool result, so a loop must count up to Count itself.
            this.linesItor.MoveNext();
        }
        public void MoveFirst()
        {
            // Taking a fresh enumerator here is what lets a walk see lines added after
            // construction.
            this.linesItor = (IEnumerator)lines.GetEnumerator();
            this.linesItor.Reset();
            this.linesItor.MoveNext();
        }
        public CustomLine[] CopyTo()
        {
            CustomLine[] arirs = new CustomLine[this.lines.Count];
            // Copies the current values into an array sized to Count; later Add or Remove calls
            // don't change the returned array.
            this.lines.Values.CopyTo(arirs, 0);
            return arirs;
        }
        public void Add(string id, MapCoord[] points)
        {
            // Defaults: "1px" blue stroke at opacity 1.
            this.Add(id, points, "1px", "blue", 1);
        }
        public void Add(string id, MapCoord[] points,double opacity)
        { 
            this.Add(id, points, "1px", "blue", opacity);
        }
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            this.Add(id, points, strokeWeight, strokeColor,1);
        }

        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity)
        {
            // A null or empty point array, or an id already present, returns silently, while a
            // null id throws ArgumentNullException from ContainsKey. For example, Add("l1", new
            // MapCoord[0]) stores nothing and Count stays the same.
            if (points == null || points.Length <= 0 || lines.ContainsKey(id))
            {
                return;
            }
            CustomLine r = new CustomLine();
            r.ID = id;
            r.Points = points;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.Opacity = opacity;
            this.lines.Add(id, r);
        }
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity, int zIndex, string groupID)
        {
            // Like the five-argument Add, but this one also records ZIndex and GroupID, which the
            // other Add overloads leave untouched.
            if (points == null || points.Length <= 0 || lines.ContainsKey(id))
            {
                return;
            }
            CustomLine r = new CustomLine();
            r.ID = id;
            r.Points = points;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.Opacity = opacity;
            r.ZIndex = zIndex;
            r.GroupID = groupID;
            this.lines.Add(id, r);
        }
        public void Insert(string id, MapCoord[] points)
        {
            // An existing line only has its points replaced, without the null or empty check that
            // Add applies. A new id goes through Add, which may skip it.
            if (this.lines.ContainsKey(id))
            {
                CustomLine r = this.lines[id];
                r.Points = points;
                return;
            }
            this.Add(id, points);
        }
        public void Insert(string id, MapCoord[] points,double opacity)
        {
            if (this.lines.ContainsKey(id))
            {
                CustomLine r = this.lines[id];
                r.Points = points;
                r.Opacity = opacity;
                return;
            }
            this.Add(id, points, opacity);
        }
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            if (this.lines.ContainsKey(id))
            {
                CustomLine r = this.lines[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor);
        }

        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity)
        {
            // For an existing id, stroke and opacity are overwritten too; for a new id, Add stores
            // them as given.
            if (this.lines.ContainsKey(id))
            {
                CustomLine r = this.lines[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.Opacity = opacity;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor,opacity);
        }
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, double opacity,int zIndex,string groupID)
        {
            // Full update, including ZIndex and GroupID.
            if (this.lines.ContainsKey(id))
            {
                CustomLine r = this.lines[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.Opacity = opacity;
                r.ZIndex = zIndex;
                r.GroupID = groupID;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor, opacity,zIndex,groupID);
        }
    }
}
