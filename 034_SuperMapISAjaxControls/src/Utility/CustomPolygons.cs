/*
 * Holds filled polygons keyed by string id and walks them with one stored cursor. Add stores a
 * polygon only when its point array is non-null and non-empty and its id is new. Shorter overloads
 * supply a "1px" blue stroke and yellow fill at opacity 1. Insert replaces the named fields of an
 * existing polygon or falls back to the matching Add. A walk is MoveFirst, then Current and
 * MoveNext, with Count as the bound since MoveNext reports nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.AjaxControl.Utility;
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Utility
{
    [Serializable]
    public class CustomPolygons
    {
        System.Collections.Generic.Dictionary<string, CustomPolygon> polygons;
        /// <summary>
        /// Boxed dictionary enumerator shared by MoveFirst, MoveNext and Current.
        /// </summary>
        System.Collections.IEnumerator polygonsItor;
        public CustomPolygons(){
            polygons = new System.Collections.Generic.Dictionary<string, CustomPolygon>();
            polygonsItor = (IEnumerator)polygons.GetEnumerator();
        }

        public int Count
        {
            get
            {
                return polygons.Count;
            }
        }

        public CustomPolygon Current
        {
            get
            {
                // Throws InvalidOperationException unless the cursor rests on a polygon.
                return ((KeyValuePair<string, CustomPolygon>)polygonsItor.Current).Value;
            }
        }

        public CustomPolygon this[string id] 
        {
            get
            {
                // Unknown ids throw KeyNotFoundException.
                return this.polygons[id];
            }
        }
        public void Remove(string id)
        {
            this.polygons.Remove(id);
        }
        public void Clear()
        {
            this.polygons.Clear();
            this.polygons.GetEnumerator();
        }
        public void MoveNext()
        {
            // After an Add, this stored cursor's MoveNext throws InvalidOperationException until
            // MoveFirst replaces it.
            this.polygonsItor.MoveNext();
        }
        public void MoveFirst()
        {
            // A fresh enumerator means the walk covers the current contents. MoveNext then lands
            // on the first polygon, or past the end when the collection is empty.
            this.polygonsItor = (IEnumerator)polygons.GetEnumerator();
            this.polygonsItor.Reset();
            this.polygonsItor.MoveNext();
        }
        public CustomPolygon[] CopyTo()
        {
            CustomPolygon[] arirs = new CustomPolygon[this.polygons.Count];
            // Copies into an array sized exactly to Count, in dictionary order.
            this.polygons.Values.CopyTo(arirs, 0);
            return arirs;
        }

        public void Add(string id, MapCoord[] points)
        {
            // Defaults: "1px" blue stroke, yellow fill, fill opacity 1.
            this.Add(id, points, "1px", "blue","yellow", 1);
        }
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            this.Add(id, points, strokeWeight, strokeColor, "yellow", 1);
        }
        /// <summary>
        /// Chosen over the stroke overload by its double last argument; the stroke defaults to
        /// "1px" blue.
        /// </summary>
        public void Add(string id, MapCoord[] points, string fillColor, double fillOpacity)
        {
            this.Add(id, points, "1px", "blue", fillColor, fillOpacity);
        }
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            // Null or empty points, or an id already present, leave the collection unchanged
            // without an error, while a null id throws ArgumentNullException from ContainsKey. For
            // example, Add("p", pts) called twice keeps the first polygon.
            if (points == null || points.Length <= 0 || polygons.ContainsKey(id))
            {
                return;
            }
            CustomPolygon r = new CustomPolygon();
            r.ID = id;
            r.Points = points;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.FillColor = fillColor;
            r.FillOpacity = fillOpacity;
            this.polygons.Add(id, r);
        }
        public void Add(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity,int zIndex,string groupID)
        {
            // Same guard as above; only this Add overload sets ZIndex and GroupID.
            if (points == null || points.Length <= 0 || polygons.ContainsKey(id))
            {
                return;
            }
            CustomPolygon r = new CustomPolygon();
            r.ID = id;
            r.Points = points;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.FillColor = fillColor;
            r.FillOpacity = fillOpacity;
            r.ZIndex = zIndex;
            r.GroupID = groupID;
            this.polygons.Add(id, r);
        }

        public void Insert(string id, MapCoord[] points)
        {
            // An existing polygon only gets new points, and this path skips Add's null or empty
            // check; its stroke and fill keep their earlier values.
            if (this.polygons.ContainsKey(id))
            {
                CustomPolygon r = this.polygons[id];
                r.Points = points;
                return;
            }
            this.Add(id, points);
        }
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor)
        {
            if (this.polygons.ContainsKey(id))
            {
                CustomPolygon r = this.polygons[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor);
        }
        public void Insert(string id, MapCoord[] points, string fillColor, double fillOpacity)
        {
            // An existing polygon's fill changes and its stroke stays; a new one gets a "1px" blue
            // stroke from Add.
            if (this.polygons.ContainsKey(id))
            {
                CustomPolygon r = this.polygons[id];
                r.Points = points;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                return;
            }
            this.Add(id, points,fillColor,fillOpacity);
        }
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            if (this.polygons.ContainsKey(id))
            {
                CustomPolygon r = this.polygons[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor, fillColor, fillOpacity);
        }
        public void Insert(string id, MapCoord[] points, string strokeWeight, string strokeColor, string fillColor, double fillOpacity, int zIndex, string groupID)
        {
            // Full update, including ZIndex and GroupID.
            if (this.polygons.ContainsKey(id))
            {
                CustomPolygon r = this.polygons[id];
                r.Points = points;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                r.ZIndex = zIndex;
                r.GroupID = groupID;
                return;
            }
            this.Add(id, points, strokeWeight, strokeColor, fillColor, fillOpacity,zIndex,groupID);
        }
    }
}
