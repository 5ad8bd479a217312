// Stand-in for the members of SuperMap.UI.MapLayoutControl that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    unsafe partial class MapLayoutControl
    {
        public global::SuperMap.UI.Action LayoutAction { get; set; }
        public void Initialize() { }
        public void DoMouseDown(global::System.Windows.Forms.MouseEventArgs p0) { }
        public void DoMouseUp(global::System.Windows.Forms.MouseEventArgs p0) { }
        public void DoMouseMove(global::System.Windows.Forms.MouseEventArgs p0) { }
        public void DoKeyDown(global::System.Windows.Forms.KeyEventArgs p0) { }
        public void DoMouseWheel(global::System.Windows.Forms.MouseEventArgs p0) { }
        public int ActiveGeoMapID { get; set; }
        public global::SuperMap.UI.Action MapAction { get; set; }
        public Map ActiveMap { get { return null; } }
        internal static unsafe void ComputeEditGeometries(global::SuperMap.UI.MapLayoutControl p0, int* p1, int p2, ref int[] p3, ref int p4, ref global::SuperMap.Data.Geometry[] p5) { }
        public void DisposeInstance() { }
        public static partial class Cursors
        {
            // The action cursors are native resources: the stand-in answers the default cursor.
            internal static System.Windows.Forms.Cursor LoadActionCursor(string name)
            {
                return System.Windows.Forms.Cursors.Default;
            }
        }
    }
}
