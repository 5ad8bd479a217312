// Stand-in for the native engine core's .U (part 016): plain, no native engine behind it.
using System;
    internal unsafe struct U
    {
        internal static unsafe byte GetEditHandleOption(global::UGC.UGMapEditorWnd* p0, int p1) { return default; }
        internal static unsafe void SetEditHandleOption(global::UGC.UGMapEditorWnd* p0, int p1, byte p2) { }
    }
