// Stand-in for the members of part 058's 3D analyses that part 043's 3D analyses call and the part does not hold: plain, no
// renderer behind them. Settings, target points and limit bodies are kept as set; nothing is built, cleared or computed.
using System;
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Viewshed3D
    {
        public Point3D ViewerPosition { get; set; }
        public bool Build() { return false; }
        public void Clear() { }
        // The distance and direction that reach the point are the renderer's to work out: nothing changes.
        public void SetDistDirByPoint(Point3D point) { }
    }

    public partial class Sightline
    {
        private readonly List<Point3D> m_targetPoints = new List<Point3D>();

        public int AddTargetPoint(Point3D point) { m_targetPoints.Add(point); return m_targetPoints.Count - 1; }
        public Point3D GetTargetPoint(int index) { return m_targetPoints[index]; }
        public void SetTargetPoint(int index, Point3D point) { m_targetPoints[index] = point; }
        public void RemoveTargetPoint(int index) { m_targetPoints.RemoveAt(index); }
        public int GetTargetPointCount() { return m_targetPoints.Count; }
        public bool Build() { return false; }
        public void Clear() { }
        // No analysis is computed, so no target has a result.
        public SightlineResult GetSightlineResult(int index) { return null; }
    }

    public partial class Skyline
    {
        private readonly List<GeoRegion3D> m_limitBodies = new List<GeoRegion3D>();

        public Point3D ViewerPosition { get; set; }
        public bool Build() { return false; }
        public void Clear() { }
        public int AddLimitBody(GeoRegion3D region) { m_limitBodies.Add(region); return m_limitBodies.Count - 1; }
        public GeoRegion3D GetLimitRegion(int index) { return m_limitBodies[index]; }
        public void RemoveLimitBody(int index) { m_limitBodies.RemoveAt(index); }
        // The limit body's model and the skyline are the renderer's: a model of no faces and an empty line.
        public GeoModel GetLimitModel(int index) { return new GeoModel(); }
        public Geometry GetSkyline() { return new GeoLine3D(); }
    }

    public partial class ShadowVisibilityQuery
    {
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public bool Build() { return false; }
        public void Clear() { }
        // No shadow is computed: a point reads fully lit.
        public double GetShadowRatio(System.Drawing.Point point) { return 0; }
    }

    public partial class ContourMap
    {
        public Color LineColor { get; set; }
        public Rectangle2D CoverageArea { get; set; }
        public bool Build() { return false; }
        public void Clear() { }
    }
}
