// Stand-in for the members of SuperMap.Mapping.TrackingLayer that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class TrackingLayer
    {
        // The native tracking layer holds the objects: with no native engine behind it, none is ever found.
        public int IndexOf(string tag)
        {
            if (m_pUGTrackingLayer == null)
            {
                throw new ObjectDisposedException("TrackingLayer", RS.GetString(RS.HasDisposed));
            }
            return -1;
        }

        public bool Set(int index, Geometry geometry)
        {
            if (m_pUGTrackingLayer == null)
            {
            }
            if (index < 0 || index >= Count)
            {
                throw new ArgumentOutOfRangeException("index", RS.GetString(RS.ArgumentOutOfRange));
            }
            return false;
        }

        public Geometry Get(int index)
        {
            if (m_pUGTrackingLayer == null)
            {
            }
            if (index < 0 || index >= Count)
            {
            }
            return null;
        }
        public void Add(global::SuperMap.Data.Geometry p0, string p1) { }
        public object GetTag(int p0) { return default; }
        // Removes the first object with the tag; a tag that is not found gives false.
        public bool Remove(string tag)
        {
            int index = IndexOf(tag);
            return index >= 0 && Remove(index);
        }
    }
}
