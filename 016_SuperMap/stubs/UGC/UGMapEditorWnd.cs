// Stand-in for the native engine core's UGC.UGMapEditorWnd (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMapEditorWnd
    {
        internal static unsafe int GetUserAction(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void* GetLayoutEditorWnd(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe int GetLayoutViewAction(void* p0) { return default; }
        internal static unsafe int GetEditingState(void* p0) { return default; }
    }
}
