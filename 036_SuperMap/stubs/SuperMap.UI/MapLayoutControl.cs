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
            global::UGC.UGLayoutEditorWnd.Layouts[(IntPtr)m_pUGLayoutEditorWnd] = m_mapLayout;
            m_defaultEditStyle = GeoStyle.CreateObjectsManagedInstance();
        }
        internal void DoMouseDown(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoMouseUp(global::System.Windows.Forms.MouseEventArgs p0) { }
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
