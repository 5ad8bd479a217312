// Stand-in for the members of SuperMap.UI.MapControl that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    unsafe partial class MapControl
    {
        internal void InitializeMapControl() { }
        internal static unsafe void ComputeEditGeometries(global::SuperMap.UI.MapControl p0, int* p1, int p2, ref int[] p3, ref int p4, ref global::SuperMap.Data.Geometry[] p5) { }
        internal void ChangeActinAndTrackMode(global::SuperMap.UI.Action p0) { }
        internal void FreeNativeResources() { }
        internal void DoSizeChanged() { }
        internal void DoMouseDown(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoMouseUp(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoMouseMove(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoKeyDown(global::System.Windows.Forms.KeyEventArgs p0) { }
        internal void DoMouseWheel(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void DoMouseDoubleClick(global::System.Windows.Forms.MouseEventArgs p0) { }
        internal void RefreshEx(global::SuperMap.Data.Rectangle2D p0) { }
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
