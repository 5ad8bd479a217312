/*
 * Keeps a set of styled ellipses keyed by string id and lets callers walk them with a single
 * stored cursor. Add builds a new entry and stores it only when the center is present and the id
 * is not taken. Shorter Add overloads fill in missing style values with fixed defaults. Insert
 * changes the listed fields of an existing entry, or falls back to the matching Add when the id is
 * unknown. A walk is MoveFirst, then Current and MoveNext, with Count bounding the loop because
 * MoveNext reports no end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperMap.IS.AjaxControl.Utility;
using SuperMap.IS.Utility;

namespace SuperMap.IS.AjaxControls.Utility
{
    [Serializable]
    public class CustomEllipses
    {
        /// <summary>
        /// Backing store keyed by id, so each id maps to at most one ellipse. A null id makes
        /// ContainsKey or the indexer throw ArgumentNullException.
        /// </summary>
        System.Collections.Generic.Dictionary<string, CustomEllipse> ellipses;
        /// <summary>
        /// Holds the boxed dictionary enumerator, so MoveNext advances this one shared cursor in
        /// place rather than a copy of it.
        /// </summary>
        System.Collections.IEnumerator ellipsesItor;
        public CustomEllipses(){
            ellipses = new System.Collections.Generic.Dictionary<string, CustomEllipse>();
            ellipsesItor = (IEnumerator)ellipses.GetEnumerator();
        }
        public int Count
        {
            get
            {
                return ellipses.Count;
            }
        }

        public CustomEllipse Current
        {
            get
            {
                // Valid only while the cursor sits on an entry; before MoveFirst, or past the last
                // entry, the non-generic Dictionary enumerator throws InvalidOperationException.
                return ((KeyValuePair<string, CustomEllipse>)ellipsesItor.Current).Value;
            }
        }

        public CustomEllipse this[string id] 
        {
            get
            {
                // Throws KeyNotFoundException for an unknown id.
                return this.ellipses[id];
            }
        }
        public void Remove(string id)
        {
            this.ellipses.Remove(id);
        }
        public void Clear()
        {
            this.ellipses.Clear();
            this.ellipses.GetEnumerator();
        }
        public void MoveNext()
        {
            // The bool result is dropped, so callers stop after Count steps. After an Add, the old
            // cursor's MoveNext throws InvalidOperationException until MoveFirst takes a fresh
            // enumerator.
            this.ellipsesItor.MoveNext();
        }
        public void MoveFirst()
        {
            // A new enumerator is taken so the walk reflects entries added since the last one.
            // MoveNext then puts it on the first entry, or past the end when the collection is
            // empty.
            this.ellipsesItor = (IEnumerator)ellipses.GetEnumerator();
            this.ellipsesItor.Reset();
            this.ellipsesItor.MoveNext();
        }
        public CustomEllipse[] CopyTo()
        {
            CustomEllipse[] arirs = new CustomEllipse[this.ellipses.Count];
            // The array is sized to Count, so copying the value collection fills it exactly; the
            // order follows the dictionary's enumeration.
            this.ellipses.Values.CopyTo(arirs, 0);
            return arirs;
        }

        public void Add(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis)
        {
            // Defaults: stroke "1px" blue, fill yellow at opacity 1.
            this.Add(id, center, semiMajorAxis, semiMinorAxis, "1px", "blue", "yellow", 1);
        }
        public void Add(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor)
        {
            this.Add(id, center, semiMajorAxis, semiMinorAxis, strokeWeight, strokeColor, "yellow", 1);
        }
        /// <summary>
        /// Told apart from the stroke overload by its double last argument; the stroke falls back
        /// to "1px" blue.
        /// </summary>
        public void Add(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string fillColor, double fillOpacity)
        {
            this.Add(id, center, semiMajorAxis, semiMinorAxis, "1px", "blue", fillColor, fillOpacity);
        }
        public void Add(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            // A null center returns before the id is looked up, so a null center and a duplicate
            // id both leave the collection unchanged without an error. For example, Add("a", c, 3,
            // 2) called twice keeps the first ellipse.
            if (center == null || ellipses.ContainsKey(id))
            {
                return;
            }
            CustomEllipse r = new CustomEllipse();
            r.ID = id;
            r.Center = center;
            r.SemiMajorAxis = semiMajorAxis;
            r.SemiMinorAxis = semiMinorAxis;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.FillColor = fillColor;
            r.FillOpacity = fillOpacity;
            this.ellipses.Add(id, r);
        }
        public void Add(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor, string fillColor, double fillOpacity,int zIndex,string groupID)
        {
            // Same checks as the eight-argument Add, but this one also records draw order and
            // group; the shorter Add overloads do not set ZIndex or GroupID.
            if (center == null || ellipses.ContainsKey(id))
            {
                return;
            }
            CustomEllipse r = new CustomEllipse();
            r.ID = id;
            r.Center = center;
            r.SemiMajorAxis = semiMajorAxis;
            r.SemiMinorAxis = semiMinorAxis;
            r.StrokeWeight = strokeWeight;
            r.StrokeColor = strokeColor;
            r.FillColor = fillColor;
            r.FillOpacity = fillOpacity;
            r.ZIndex = zIndex;
            r.GroupID = groupID;
            this.ellipses.Add(id, r);
        }

        public void Insert(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis)
        {
            // On a known id only the center and axes change, so stroke and fill keep their earlier
            // values, and the center is not null-checked on this path. On a new id, Add supplies
            // the defaults: Insert("e1", c, 10, 5) creates a blue "1px" outline with yellow fill
            // at opacity 1.
            if (this.ellipses.ContainsKey(id))
            {
                CustomEllipse r = this.ellipses[id];
                r.Center = center;
                r.SemiMajorAxis = semiMajorAxis;
                r.SemiMinorAxis = semiMinorAxis;
                return;
            }
            this.Add(id, center,semiMajorAxis,semiMinorAxis);
        }
        public void Insert(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor)
        {
            if (this.ellipses.ContainsKey(id))
            {
                CustomEllipse r = this.ellipses[id];
                r.Center = center;
                r.SemiMajorAxis = semiMajorAxis;
                r.SemiMinorAxis = semiMinorAxis;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                return;
            }
            this.Add(id, center, semiMajorAxis, semiMinorAxis, strokeWeight, strokeColor);
        }
        public void Insert(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string fillColor, double fillOpacity)
        {
            // An existing entry gets the new fill but keeps its stroke; a new one gets a "1px"
            // blue stroke from Add.
            if (this.ellipses.ContainsKey(id))
            {
                CustomEllipse r = this.ellipses[id];
                r.Center = center;
                r.SemiMajorAxis = semiMajorAxis;
                r.SemiMinorAxis = semiMinorAxis;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                return;
            }
            this.Add(id, center, semiMajorAxis, semiMinorAxis,fillColor,fillOpacity);
        }
        public void Insert(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor, string fillColor, double fillOpacity)
        {
            if (this.ellipses.ContainsKey(id))
            {
                CustomEllipse r = this.ellipses[id];
                r.Center = center;
                r.SemiMajorAxis = semiMajorAxis;
                r.SemiMinorAxis = semiMinorAxis;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                return;
            }
            this.Add(id, center, semiMajorAxis, semiMinorAxis, strokeWeight, strokeColor, fillColor, fillOpacity);
        }
        public void Insert(string id, MapCoord center, double semiMajorAxis, double semiMinorAxis, string strokeWeight, string strokeColor, string fillColor, double fillOpacity, int zIndex, string groupID)
        {
            // This full overload rewrites every settable field of an existing entry, ZIndex and
            // GroupID included.
            if (this.ellipses.ContainsKey(id))
            {
                CustomEllipse r = this.ellipses[id];
                r.Center = center;
                r.SemiMajorAxis = semiMajorAxis;
                r.SemiMinorAxis = semiMinorAxis;
                r.StrokeWeight = strokeWeight;
                r.StrokeColor = strokeColor;
                r.FillColor = fillColor;
                r.FillOpacity = fillOpacity;
                r.ZIndex = zIndex;
                r.GroupID = groupID;
                return;
            }
            this.Add(id, center, semiMajorAxis, semiMinorAxis, strokeWeight, strokeColor, fillColor, fillOpacity,zIndex,groupID);
        }
    }
}
