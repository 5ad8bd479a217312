// Stand-in for the native engine core's UGC.UGLayoutEditorWnd (part 036): no native engine behind it; the window knows the layout it shows
// (Layouts), cuts and deletes are possible while elements of it are selected, and a delete removes them; the rest gives the plain answer.
using System;
using System.Linq;

namespace UGC
{
    internal unsafe struct UGLayoutEditorWnd
    {
        internal static readonly System.Collections.Generic.Dictionary<IntPtr, global::SuperMap.Layout.MapLayout> Layouts = new System.Collections.Generic.Dictionary<IntPtr, global::SuperMap.Layout.MapLayout>();
        internal static unsafe FuncEventWheres GetFuncEventWhere(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal enum FuncEventWheres
        {
        UGC_BUSY,
        UGC_ARROW,
        UGC_LEFTPAN,
        UGC_RIGHTPAN,
        UGC_UPPAN,
        UGC_DOWNPAN,
        UGC_LEFTUPPAN,
        UGC_RIGHTUPPAN,
        UGC_RIGHTDOWNPAN,
        UGC_LEFTDOWNPAN,
        UGC_ZOOMFREE,
        UGC_ZOOMFREE2,
        UGC_PAN,
        UGC_PAN2,
        UGC_ZOOMIN,
        UGC_ZOOMOUT,
        UGC_SELECT2,
        UGC_SELECT,
        UGC_SELECT_RECTANGLE,
        UGC_SELECT_POLYGON,
        UGC_SELECT_CORRUGATION,
        UGC_SELECT_LINE,
        UGC_CREATE_POINT,
        UGC_CREATE_LINE,
        UGC_CREATE_POLYLINE,
        UGC_CREATE_ELLIPSEARC,
        UGC_CREATE_ARC3P,
        UGC_CREATE_CURVE,
        UGC_CREATE_RECTANGLE,
        UGC_CREATE_ROUNDRECTANGLE,
        UGC_CREATE_CIRCLE,
        UGC_CREATE_CIRCLE2P,
        UGC_CREATE_CIRCLE3P,
        UGC_CREATE_ELLIPSE,
        UGC_CREATE_OBLIQUEELLIPSE,
        UGC_CREATE_POLYGON,
        UGC_CREATE_TEXT,
        UGC_CREATE_ALONGLINETEXT,
        UGC_CREATE_PARALLEL,
        UGC_EDIT_MOVE_CROSS,
        UGC_EDIT_ROTATE,
        UGC_EDIT_BEAM,
        UGC_EDIT_MOVE,
        UGC_EDIT_DRAG_VERTICAL,
        UGC_EDIT_DRAG_HORIZONTAL,
        UGC_EDIT_DRAG_LINE,
        UGC_EDIT_DRAG_ALL,
        UGC_EDIT_SNAP_POINT,
        UGC_EDIT_SNAP_VERTEX,
        UGC_EDIT_SNAP_MIDPOINT,
        UGC_EDIT_SNAP_LINE,
        UGC_EDIT_SNAP_VERTICAL,
        UGC_EDIT_SNAP_PARALLEL,
        UGC_EDIT_CHANGE_ROTATEPOINT,
        UGC_CREATE_PIE,
        UGC_CREATE_PARALLELOGARM,
        UGC_LAYOUT_SELECT_VERTICAL_RULERLINE,
        UGC_LAYOUT_SELECT_HORIZONTAL_RULERLINE,
        UGC_CREATE_BSPLINE,
        UGC_CREATE_FREE_CURVE,
        UGC_CREATE_FREE_POLYLINE,
        UGC_CREATE_CARDINAL,
        }
        internal static unsafe int Redo(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int Undo(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int GetEnableRedo(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int GetEnableUndo(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int GetEnableCut(global::UGC.UGLayoutEditorWnd* p0) { return Layouts[(IntPtr)p0].Selection.Count > 0 ? 1 : 0; }
        internal static unsafe int GetEnableCopy(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int GetEnablePaste(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int GetEnableCombination(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int GetEnableSplit(global::UGC.UGLayoutEditorWnd* p0) { return default; }
        internal static unsafe int DoCopy(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int DoCut(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int DoPaste(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int DoDelete(global::UGC.UGLayoutEditorWnd* p0, int p1)
        {
            global::SuperMap.Layout.MapLayout layout = Layouts[(IntPtr)p0];
            int deleted = layout.Selection.m_ids.Count(id => layout.Elements.SeekID(id) && layout.Elements.Delete());
            layout.Selection.Clear();
            return deleted;
        }
        internal static unsafe int DoCombination(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
        internal static unsafe int DoSplit(global::UGC.UGLayoutEditorWnd* p0, int p1) { return default; }
    }
}
