// Stand-in for the engine's SuperMap.Data.Geometry: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometry : IDisposable
    {
        internal IntPtr ugcHandle { get; set; }
        internal void ClearHandle() { }
        public void SetIsDisposable(bool p0) { }
        public void Dispose() { ClearHandle(); }
        public int ID { get; internal set; }
        public Rectangle2D Bounds { get; set; }
        public Point2D InnerPoint { get; set; }
        public global::SuperMap.Data.GeoRegion ToRegion(int p0) { return default; }
        public void Rotate(object p0, double p1) { }
        public GeoStyle Style { get; set; }
        public global::SuperMap.Data.Geometry ToLine(int p0) { return default; }
        public virtual Geometry Clone() { return (Geometry)MemberwiseClone(); }
        // The kind of geometry, named after its class (GeoText, GeoMap, ...).
        public GeometryType Type
        {
            get
            {
                string name = GetType().Name;
                return Enum.IsDefined(typeof(GeometryType), name) ? (GeometryType)Enum.Parse(typeof(GeometryType), name) : default(GeometryType);
            }
        }
    }
}
