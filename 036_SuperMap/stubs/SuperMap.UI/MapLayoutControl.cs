// Stand-in for the members of SuperMap.UI.MapLayoutControl that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    unsafe partial class MapLayoutControl
    {
        public global::SuperMap.UI.Action LayoutAction
        {
            get { return m_layoutAction; }
            set { m_layoutAction = value; }
        }
        // Builds the native layout window and the layout shown in it; like the layout control, it starts in select.
        internal void Initialize()
        {
            m_layoutAction = global::SuperMap.UI.Action.Select;
            m_pUGLayoutEditorWnd = (global::UGC.UGLayoutEditorWnd*)NativeObject.New();
            m_selfHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
            m_mapLayout = new global::SuperMap.Layout.MapLayout();
            m_mapLayout.m_window = this;
            global::UGC.UGLayoutEditorWnd.Layouts[(IntPtr)m_pUGLayoutEditorWnd] = m_mapLayout;
            m_defaultEditStyle = GeoStyle.CreateObjectsManagedInstance();
        }
        private global::System.Windows.Forms.MouseEventArgs m_lastMouseDown;
        // A left press starts a click or drag; while the track element action is on it puts in a point: the pixel in layout units.
        internal unsafe void DoMouseDown(global::System.Windows.Forms.MouseEventArgs p0)
        {
            if (p0.Button != global::System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            m_lastMouseDown = p0;
            if (m_layoutAction == global::SuperMap.UI.Action.TrackElement)
            {
                Point2D point = m_mapLayout.PixelToLayout(p0.Location);
                double x = point.X, y = point.Y, z = 0;
                global::Module1.LayoutPointInputCallBack(global::System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle).ToInt64(), &x, &y, &z);
            }
        }
        // A left release ends it: with a select action the topmost element within three pixels of a click, or those a box meets, are
        // selected (Shift adds) and the count told; with a creating action its geometry over the dragged box (a point at a click) is
        // told as tracked, added with the default style and told as added. Nothing is drawn.
        internal unsafe void DoMouseUp(global::System.Windows.Forms.MouseEventArgs p0)
        {
            global::System.Windows.Forms.MouseEventArgs down = m_lastMouseDown;
            m_lastMouseDown = null;
            if (down == null || p0.Button != global::System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }
            long window = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(m_selfHandle).ToInt64();
            bool click = down.Location == p0.Location;
            Point2D from = m_mapLayout.PixelToLayout(down.Location), to = m_mapLayout.PixelToLayout(p0.Location);
            global::SuperMap.Layout.LayoutSelection selection = m_mapLayout.Selection;
            if (m_layoutAction == global::SuperMap.UI.Action.Select || m_layoutAction == global::SuperMap.UI.Action.Select2)
            {
                double tolerance = Math.Abs(m_mapLayout.PixelToLayout(new global::System.Drawing.Point(p0.X + 3, p0.Y)).X - to.X);
                global::System.Collections.Generic.List<int> ids = m_mapLayout.Elements.Meeting(click ? new Rectangle2D(to.X - tolerance, to.Y - tolerance, to.X + tolerance, to.Y + tolerance) : new Rectangle2D(from, to));
                if ((ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
                {
                    selection.Clear();
                }
                ids.GetRange(click ? Math.Max(0, ids.Count - 1) : 0, click ? Math.Min(1, ids.Count) : ids.Count).ForEach(selection.Add);
                global::Module1.LayoutElementSelectedCallBack(window, selection.Count);
                global::Module1.LayoutElementSelectChangedCallBack(window, selection.Count);
                return;
            }
            int frame = selection.Count == 1 && m_mapLayout.Elements.SeekID(selection[0]) && m_mapLayout.Elements.GetGeometry() is GeoMap ? selection[0] : -1;
            Geometry geometry = NewElement(from, to, frame);
            if (geometry == null || click != (geometry is GeoPoint))
            {
                return;
            }
            OnTracked(new TrackedEventArgs(geometry, 0, 0, 0, 0));
            geometry.Style = m_defaultEditStyle.Clone();
            m_mapLayout.Elements.AddNew(geometry);
            byte cancel = 0;
            global::Module1.LayoutElementAddedCallBack(window, &cancel, m_mapLayout.Elements.GetID(), null);
        }
        // The geometry that the layout action (a map frame under rectangle tracking) makes over the box between the two points, null
        // for an action that makes none; a scale bar and a north arrow are bound to the frame given.
        private Geometry NewElement(Point2D from, Point2D to, int frame)
        {
            Rectangle2D box = new Rectangle2D(from, to);
            Geometry geometry;
            switch (m_trackMode == TrackMode.TrackingRectangle ? global::SuperMap.UI.Action.DrawGeoMap : m_layoutAction)
            {
                case global::SuperMap.UI.Action.DrawGeoMap: geometry = new GeoMap(); break;
                case global::SuperMap.UI.Action.MapScaleEdit: geometry = new GeoMapScale { BindingGeoMapID = frame, LeftBottom = new Point2D(box.Left, box.Bottom), Width = box.Width, Height = box.Height }; break;
                case global::SuperMap.UI.Action.DrawLayoutNorthArrow: geometry = new GeoNorthArrow { BindingGeoMapID = frame, Width = box.Width, Height = box.Height }; break;
                case global::SuperMap.UI.Action.CreateRectangle: geometry = new GeoRectangle(box, 0); break;
                case global::SuperMap.UI.Action.CreateCircle:
                case global::SuperMap.UI.Action.DrawGeoCircle: geometry = new GeoCircle(from, to); break;
                case global::SuperMap.UI.Action.CreateLine: return new GeoLine(new Point2Ds(new Point2D[] { from, to }));
                case global::SuperMap.UI.Action.CreatePoint: return new GeoPoint(to) { Bounds = new Rectangle2D(to, to) };
                default: return null;
            }
            geometry.Bounds = box;
            return geometry;
        }
        internal void DoMouseMove(global::System.Windows.Forms.MouseEventArgs p0) { }
        // The native window's own key handling is not here: the key goes to the control's letter shortcuts.
        internal void DoKeyDown(global::System.Windows.Forms.KeyEventArgs p0)
        {
            if (ShortCutKey(p0))
            {
                p0.Handled = true;
            }
        }
        internal void DoMouseWheel(global::System.Windows.Forms.MouseEventArgs p0) { }
        // The geometry ID of the map element being worked in, -1 while none is.
        public int ActiveGeoMapID { get; set; } = -1;
        public global::SuperMap.UI.Action MapAction
        {
            get { return m_mapAction; }
            set { m_mapAction = value; }
        }
        public Map ActiveMap { get { return m_activeMap; } }
        internal static unsafe void ComputeEditGeometries(global::SuperMap.UI.MapLayoutControl p0, int* p1, int p2, ref int[] p3, ref int p4, ref global::SuperMap.Data.Geometry[] p5) { }
        // Lets go of the native layout window; afterwards the control counts as disposed.
        internal void DisposeInstance()
        {
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
            global::UGC.UGLayoutEditorWnd.Layouts.Remove((IntPtr)m_pUGLayoutEditorWnd);
            m_pUGLayoutEditorWnd = null;
        }
        public static partial class Cursors
        {
            // The action cursors are native resources: the stand-in answers the default cursor.
            internal static System.Windows.Forms.Cursor LoadActionCursor(string name)
            {
                return System.Windows.Forms.Cursors.Default;
            }
        }
        // Arranging the selected elements is the native layout window's work: with none behind it nothing is arranged.
        public bool Align(ElementsAlignment alignment) { return false; }
        public bool MakeSameWidth() { return false; }
        public bool MakeSameHeight() { return false; }
        public bool MakeSpacingEqual() { return false; }
        public bool MakeHorizontalSpacingEqual() { return false; }
        public bool SendBackward() { return false; }
        public EditHistory EditHistory { get { return m_editHistory; } }
        public event EventHandler LayoutCenterChanged;
        public bool IsGridSnapable { get; set; }
        public bool RefreshAtTracked { get; set; }
        public bool RefreshInInvalidArea { get; set; }
    }
}
