// Stand-in for the engine's SuperMap.Data.Geometry: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometry : IDisposable
    {
        // A geometry's handle leads back to it (the engine's editor takes geometries by handle).
        private IntPtr m_handle;
        internal IntPtr ugcHandle { get { if (m_handle == IntPtr.Zero) { m_handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak)); } return m_handle; } set { m_handle = value; } }
        internal static Geometry FromHandle(IntPtr handle) { return handle == IntPtr.Zero ? null : System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as Geometry; }
        internal void ClearHandle() { }
        public void SetIsDisposable(bool p0) { }
        public void Dispose() { ClearHandle(); }
        public int ID { get; set; }
        // The bounds a geometry is given; a line's or region's are those of its points.
        public virtual Rectangle2D Bounds { get; set; }
        internal static Rectangle2D BoundsOf(System.Collections.Generic.IEnumerable<Point2Ds> parts)
        {
            double left = double.MaxValue, bottom = double.MaxValue, right = double.MinValue, top = double.MinValue;
            foreach (Point2Ds part in parts)
            {
                foreach (Point2D point in part)
                {
                    left = Math.Min(left, point.X); bottom = Math.Min(bottom, point.Y); right = Math.Max(right, point.X); top = Math.Max(top, point.Y);
                }
            }
            return left > right ? Rectangle2D.Empty : new Rectangle2D(left, bottom, right, top);
        }
        public Point2D InnerPoint { get; set; }
        public global::SuperMap.Data.GeoRegion ToRegion(int p0) { return default; }
        public void Rotate(object p0, double p1) { }
        public GeoStyle Style { get; set; }
        public global::SuperMap.Data.GeoLine ToLine(int p0) { return default; }
        public virtual Geometry Clone() { Geometry clone = (Geometry)MemberwiseClone(); clone.m_handle = IntPtr.Zero; return clone; }
        // The kind of geometry, named after its class (GeoText, GeoMap, ...).
        public GeometryType Type
        {
            get
            {
                string name = GetType().Name;
                return Enum.IsDefined(typeof(GeometryType), name) ? (GeometryType)Enum.Parse(typeof(GeometryType), name) : default(GeometryType);
            }
        }
        // Moving and mirroring a geometry's own points need the engine's geometry: the stand-in leaves it as it is.
        public virtual void Offset(double dx, double dy) { }
        public virtual Geometry Mirror(Point2D start, Point2D end) { return null; }
        // A geometry made of parts is empty while it holds none (part 043's 3D analyses test drawn regions).
        public bool IsEmpty
        {
            get
            {
                System.Reflection.PropertyInfo parts = GetType().GetProperty("PartCount");
                return parts != null && (int)parts.GetValue(this, null) == 0;
            }
        }
    }
}
