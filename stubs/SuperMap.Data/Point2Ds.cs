// Stand-in for the engine's SuperMap.Data.Point2Ds: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Point2Ds
    {
        public void Add(global::SuperMap.Data.Point2D p0) { }
        public Point2Ds(global::SuperMap.Data.Point2D[] p0) { }
        public int Count { get; set; }
        public void Add(object p0) { }
        public void Clear() { }
        public Point2Ds(object p0) { }
        public Point2Ds() { }
    }
}
