// Stand-in for the engine's SuperMap.Data.GeoCompound: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCompound : Geometry
    {
        public void AddPart(global::SuperMap.Data.GeoLine p0) { AddPart((Geometry)p0); }
        public void Rotate(object p0, double p1) { }
        // The engine's symbol XML is not read: the compound stays as it is.
        public bool FromXML(string xml) { return false; }
        public void AddPart(global::SuperMap.Data.GeoArc p0) { AddPart((Geometry)p0); }
        public void AddPart(global::SuperMap.Data.GeoPoint p0) { AddPart((Geometry)p0); }
        private readonly System.Collections.Generic.List<Geometry> m_parts = new System.Collections.Generic.List<Geometry>();
        public int AddPart(Geometry part) { m_parts.Add(part); return m_parts.Count - 1; }
        public bool InsertPart(int index, Geometry part)
        {
            if (index < 0 || index > m_parts.Count) return false;
            m_parts.Insert(index, part);
            return true;
        }
        public bool RemovePart(int index)
        {
            if (index < 0 || index >= m_parts.Count) return false;
            m_parts.RemoveAt(index);
            return true;
        }
        public Geometry GetPart(int index) { return m_parts[index]; }
        public int PartCount { get { return m_parts.Count; } }
        public Geometry this[int index] { get { return m_parts[index]; } set { m_parts[index] = value; } }
        // Taking a compound apart needs the engine: the stand-in gives no parts.
        public Geometry[] Divide(bool isRecursive) { return new Geometry[0]; }
    }
}
