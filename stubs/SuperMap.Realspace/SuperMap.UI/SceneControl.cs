// Stand-in for the engine's SuperMap.UI.SceneControl: plain, only the members that callers use.
using System;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public unsafe class SceneControl : System.Windows.Forms.UserControl
    {
        public SceneControl() { }
        // A control with its own scene of the given type.
        public SceneControl(SceneType sceneType) { Scene = new Scene { Type = sceneType }; }
        // The native scene editor window: none here.
        internal void* ugcHandle { get; set; }
        private Scene m_scene;
        // The scene knows the control that shows it (its pixels map over the control).
        public Scene Scene { get { return m_scene; } set { m_scene = value; if (value != null) { value.SceneControl = this; } } }
        private Action3D m_action;
        // A new action drops the points a measure had taken.
        public Action3D Action { get { return m_action; } set { if (value != m_action) { m_measurePoints.Clear(); } m_action = value; } }
        private readonly Point3Ds m_measurePoints = new Point3Ds();

        // In a measuring action the control measures itself, as the engine's does: a left click takes the point under it and reports the running values (Tracking);
        // a right click ends the measure with its line or region and total (Tracked). Lengths and areas are on the globe (radius 6378137) in a globe scene, else in the plane.
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            bool distance = m_action == Action3D.DistanceMeasure3D || m_action == Action3D.TerrainDistance || m_action == Action3D.HorizontalDistance;
            bool area = m_action == Action3D.AreaMeasure3D || m_action == Action3D.TerrainArea;
            if (m_scene != null && (distance || area || m_action == Action3D.AltitudeMeasure))
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    Point3D point = m_scene.PixelToGlobe(e.Location);
                    m_measurePoints.Add(point);
                    int count = m_measurePoints.Count;
                    double total = MeasureLength(m_measurePoints), last = count < 2 ? 0 : MeasureLength(new Point3Ds(new Point3D[] { m_measurePoints[count - 2], point }));
                    if (Tracking != null)
                    {
                        Tracking(this, new Tracking3DEventArgs { X = point.X, Y = point.Y, Z = point.Z, CurrentLength = (int)Math.Round(last), TotalLength = total, TotalArea = area ? MeasureArea(m_measurePoints) : 0, CurrentHeight = point.Z - m_measurePoints[0].Z });
                    }
                }
                else if (e.Button == System.Windows.Forms.MouseButtons.Right && m_measurePoints.Count > 0)
                {
                    Geometry geometry = area ? (m_measurePoints.Count < 3 ? null : (Geometry)new GeoRegion3D(new Point3Ds(m_measurePoints))) : m_measurePoints.Count < 2 ? null : new GeoLine3D(new Point3Ds(m_measurePoints));
                    Tracked3DEventArgs tracked = new Tracked3DEventArgs { Geometry = geometry, Length = MeasureLength(m_measurePoints), Area = area ? MeasureArea(m_measurePoints) : 0 };
                    m_measurePoints.Clear();
                    if (Tracked != null)
                    {
                        Tracked(this, tracked);
                    }
                }
            }
            base.OnMouseUp(e);
        }

        private double MeasureLength(Point3Ds points)
        {
            GeoLine3D line = new GeoLine3D(points);
            return Geometrist.ComputeLength(line, m_scene.Type == SceneType.Globe ? new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude) : null);
        }

        // The area of the ring through the points: on the sphere, the sum of each edge's longitude step times (2 + sin of its two latitudes), times r squared over 2.
        private double MeasureArea(Point3Ds points)
        {
            double sum = 0, r = Math.PI / 180;
            bool globe = m_scene.Type == SceneType.Globe;
            for (int i = 0; i < points.Count; i++)
            {
                Point3D a = points[i], b = points[(i + 1) % points.Count];
                sum += globe ? (b.X - a.X) * r * (2 + Math.Sin(a.Y * r) + Math.Sin(b.Y * r)) : a.X * b.Y - b.X * a.Y;
            }
            return Math.Abs(sum) * (globe ? 6378137.0 * 6378137.0 : 1) / 2;
        }
        public event Tracking3DEventHandler Tracking;
        public event Tracked3DEventHandler Tracked;
        public event Action3DChangedEventHandler ActionChanged;
        public Layer3D ActiveEditableLayer { get; set; }
        public event BubbleCloseEventHandler BubbleClose;
        public event BubbleInitializeEventHandler BubbleInitialize;
        public event BubbleResizeEventHandler BubbleResize;
        public event ObjectEventHandler ObjectModified;
        public event ObjectSelectChangedEventHandler ObjectSelectChanged;
        public event ObjectSelectedEventHandler ObjectSelected;
        // Mouse presses handed on by a bound window act as presses on this control.
        public void DoMouseDown(System.Windows.Forms.MouseEventArgs e) { OnMouseDown(e); }
        public void DoMouseUp(System.Windows.Forms.MouseEventArgs e) { OnMouseUp(e); }
        public TrackMode3D TrackMode { get; set; }
        public bool IsCursorCustomized { get; set; }
            private readonly NavigationControl m_navigationControl = new NavigationControl();
        public NavigationControl NavigationControl { get { return m_navigationControl; } }
        public bool IsStatusBarVisible { get; set; }
        public bool IsFPSVisible { get; set; }
        public bool IsAlwaysUpdate { get; set; }
        public bool IsKeyboardNavigationEnabled { get; set; } = true;
        public bool IsMouseNavigationEnabled { get; set; } = true;
}
}
