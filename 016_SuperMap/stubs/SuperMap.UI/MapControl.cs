// Stand-in for the members of SuperMap.UI.MapControl that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    unsafe partial class MapControl
    {
        // Builds the native map window and the control's map over it, with the control's own styles.
        internal void InitializeMapControl()
        {
            this.m_pMapWnd = (global::UGC.UGMapEditorWnd*)NativeObject.New();
            this.m_selfHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
            this.m_map = new global::SuperMap.Mapping.Map(this);
            this.m_vectorizationSetting = new VectorizationSetting();
            this.m_vectorizationSetting.ugcHandle = NativeObject.New();
            this.m_trackingStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_assistanLineStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_assistantRegionStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_defaultEditStyle = GeoStyle.CreateObjectsManagedInstance();
            this.m_editHistory = new EditHistory();
            this.m_snapSetting = new SnapSetting(this);
            // The native window knows its control (after the action code it keeps).
            *(global::System.IntPtr*)((byte*)this.m_pMapWnd + 8) = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(this.m_selfHandle);
        }
        internal static MapControl FromWindow(void* window)
        {
            global::System.IntPtr handle = *(global::System.IntPtr*)((byte*)window + 8);
            return handle == global::System.IntPtr.Zero ? null : global::System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as MapControl;
        }
        // A geometry created in the window goes into the active editable layer's dataset as a new record; the geometry-added event tells its ID.
        internal bool AddToEditableLayer(Geometry geometry)
        {
            global::SuperMap.Mapping.Layer layer = this.ActiveEditableLayer;
            DatasetVector dataset = layer == null || !layer.IsEditable ? null : layer.Dataset as DatasetVector;
            Recordset recordset = dataset == null ? null : dataset.GetRecordset(true, CursorType.Dynamic);
            if (recordset == null || !recordset.AddNew(geometry) || !recordset.Update())
            {
                return false;
            }
            this.OnGeometryAdded(new GeometryEventArgs(recordset.GetID(), false, layer));
            return true;
        }
        // The geometries last copied or cut in a map window, which a paste puts into the active editable layer.
        private static readonly global::System.Collections.Generic.List<Geometry> s_copied = new global::System.Collections.Generic.List<Geometry>();
        // Whether an editable layer of the map has selected objects, which can be copied, cut or deleted.
        internal bool HasEditableSelection()
        {
            foreach (global::SuperMap.Mapping.Layer layer in this.Map.Layers)
            {
                if (layer.IsEditable && layer.Selection.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
        internal bool CanPasteCopied()
        {
            return s_copied.Count > 0 && this.ActiveEditableLayer != null && this.ActiveEditableLayer.IsEditable;
        }
        // Keeps the geometries of the editable layers' selected objects for a paste.
        internal bool CopySelection()
        {
            global::System.Collections.Generic.List<Geometry> copied = new global::System.Collections.Generic.List<Geometry>();
            foreach (global::SuperMap.Mapping.Layer layer in this.Map.Layers)
            {
                Recordset recordset = layer.IsEditable && layer.Selection.Count > 0 ? layer.Selection.ToRecordset() : null;
                for (bool more = recordset != null && recordset.MoveFirst(); more; more = recordset.MoveNext())
                {
                    copied.Add(recordset.GetGeometry());
                }
            }
            copied.RemoveAll(geometry => geometry == null);
            if (copied.Count > 0)
            {
                s_copied.Clear();
                s_copied.AddRange(copied);
            }
            return copied.Count > 0;
        }
        // Deletes the editable layers' selected objects from their datasets; their selections are cleared.
        internal bool DeleteSelection()
        {
            bool deleted = false;
            foreach (global::SuperMap.Mapping.Layer layer in this.Map.Layers)
            {
                Recordset recordset = layer.IsEditable && layer.Selection.Count > 0 ? layer.Selection.ToRecordset() : null;
                if (recordset != null)
                {
                    deleted = recordset.RecordCount > 0 && recordset.DeleteAll() || deleted;
                    layer.Selection.Clear();
                }
            }
            return deleted;
        }
        // Adds a copy of each geometry last copied or cut to the active editable layer's dataset.
        internal bool PasteCopied()
        {
            if (!this.CanPasteCopied())
            {
                return false;
            }
            bool pasted = true;
            foreach (Geometry geometry in s_copied)
            {
                pasted = this.AddToEditableLayer(geometry.Clone()) && pasted;
            }
            return pasted;
        }
        internal static unsafe void ComputeEditGeometries(global::SuperMap.UI.MapControl p0, int* p1, int p2, ref int[] p3, ref int p4, ref global::SuperMap.Data.Geometry[] p5) { }
        // Keeps the action in the native window, where CheckAction reads it back (Module1.brel): its native map action where one converts, else its own number.
        internal void ChangeActinAndTrackMode(global::SuperMap.UI.Action p0)
        {
            int code = (int)p0;
            try { code = (int)global::SuperMap.Mapping.MappingConvertor.ToUGAction(p0); } catch (global::System.ComponentModel.InvalidEnumArgumentException) { }
            *(int*)this.m_pMapWnd = code;
        }
        // Lets go of the map and the native window; afterwards the control counts as disposed.
        internal void FreeNativeResources()
        {
            if (this.m_map != null)
            {
                this.m_map.ClearHandle();
            }
            if (this.m_selfHandle.IsAllocated)
            {
                this.m_selfHandle.Free();
            }
            this.m_pMapWnd = null;
        }
        internal void DoSizeChanged() { }
        private global::System.Windows.Forms.MouseEventArgs m_lastMouseDown;
        // A left click while a create action is on puts in a point: the clicked pixel in map units through the map's current view.
        // One press puts in one point, though the control (outside the custom modes) and its map window both hand it on.
        public void DoMouseDown(global::System.Windows.Forms.MouseEventArgs p0)
        {
            if (p0 == m_lastMouseDown)
            {
                return;
            }
            m_lastMouseDown = p0;
            if (p0.Button == global::System.Windows.Forms.MouseButtons.Left && this.Action.ToString().StartsWith("Create"))
            {
                Point2D point = this.PixelToMap(p0.Location);
                this.OnPointInputed(new PointInputEventArgs(point.X, point.Y, 0));
            }
        }
        // A left click or drag box with a select action selects the objects of the visible, selectable vector layers within the
        // selection tolerance of the clicked point or box: a click a line near one of its segments and a region from inside it, a box
        // those whose bounds it meets (Shift adds to the selection); then tells the count as the engine does.
        public void DoMouseUp(global::System.Windows.Forms.MouseEventArgs p0)
        {
            if (m_lastMouseDown == null || p0.Button != global::System.Windows.Forms.MouseButtons.Left || (this.Action != Action.Select && this.Action != Action.Select2))
            {
                return;
            }
            int tolerance = this.SelectionPixelTolerance;
            global::System.Drawing.Point from = m_lastMouseDown.Location;
            Rectangle2D box = new Rectangle2D(this.PixelToMap(new global::System.Drawing.Point(Math.Min(from.X, p0.X) - tolerance, Math.Max(from.Y, p0.Y) + tolerance)), this.PixelToMap(new global::System.Drawing.Point(Math.Max(from.X, p0.X) + tolerance, Math.Min(from.Y, p0.Y) - tolerance)));
            m_lastMouseDown = null;
            bool click = from == p0.Location;
            Point2D at = this.PixelToMap(p0.Location);
            double within = Math.Abs(this.PixelToMap(new global::System.Drawing.Point(p0.X + tolerance, p0.Y)).X - at.X);
            int count = 0;
            foreach (global::SuperMap.Mapping.Layer layer in this.Map.Layers)
            {
                DatasetVector dataset = layer.Dataset as DatasetVector;
                if (dataset == null || !layer.IsVisible || !layer.IsSelectable)
                {
                    continue;
                }
                if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) == 0)
                {
                    layer.Selection.Clear();
                }
                Recordset recordset = dataset.GetRecordset(false, CursorType.Static);
                for (bool more = recordset.MoveFirst(); more; more = recordset.MoveNext())
                {
                    Geometry geometry = recordset.GetGeometry();
                    GeoPoint point = geometry as GeoPoint;
                    GeoLine line = click ? geometry as GeoLine : null;
                    GeoRegion region = click ? geometry as GeoRegion : null;
                    if (geometry != null && (point != null ? box.Contains(new Point2D(point.X, point.Y)) : line != null ? line.HitTest(at, within) : region != null ? region.HitTest(at, within) : box.HasIntersection(geometry.Bounds)))
                    {
                        layer.Selection.Add(recordset.GetID());
                    }
                }
                count += layer.Selection.Count;
            }
            long window = global::System.Runtime.InteropServices.GCHandle.ToIntPtr(this.m_selfHandle).ToInt64();
            global::Module1.GeometrySelectedCallBack(window, count);
            global::Module1.GeometrySelectChangedCallBack(window, count);
        }
        public void DoMouseMove(global::System.Windows.Forms.MouseEventArgs p0) { }
        public void DoKeyDown(global::System.Windows.Forms.KeyEventArgs p0) { }
        internal void DoMouseWheel(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoMouseDoubleClick(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void RefreshEx(global::SuperMap.Data.Rectangle2D p0) { }
        // The native window draws the map over the whole client area, as the control never erases its background: here the
        // map's ground in the control's back colour, so no window closed over the map stays on it; Paint handlers draw after.
        protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e)
        {
            e.Graphics.Clear(this.BackColor);
            base.OnPaint(e);
        }
        public static partial class Cursors
        {
            // The action cursors are native resources: the stand-in answers the default cursor.
            internal static System.Windows.Forms.Cursor LoadActionCursor(string name)
            {
                return System.Windows.Forms.Cursors.Default;
            }
        }
        public global::SuperMap.Data.EditHistory EditHistory { get { return this.m_editHistory; } }
        public bool RefreshAtTracked { get; set; }
        public bool RefreshInInvalidArea { get; set; }
        public int SelectionPixelTolerance { get; set; } = 3;
        public global::SuperMap.Data.Point2D PixelToMap(global::System.Drawing.Point point) { return Map.PixelToMap(point); }
        public global::SuperMap.Mapping.Layer ActiveEditableLayer { get; set; }
        // Undoing and redoing edits needs the engine's edit history: nothing is undone.
        public bool Undo() { return false; }
        public bool Redo() { return false; }
        // Undoing and redoing edits needs the native edit history: nothing is undone or redone.
        public global::System.Drawing.Point MapToPixel(global::SuperMap.Data.Point2D point) { return this.m_map.MapToPixel(point); }
    }
}
