// Stand-in for the engine's SuperMap.Data.Point3Ds: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Point3Ds
    {
        public void Add(global::SuperMap.Data.Point3D p0) { }
        public int Count { get; set; }
        public void Remove(object p0) { }
        public void RemoveRange(int p0, object p1) { }
        public void Clear() { }
    }
}
