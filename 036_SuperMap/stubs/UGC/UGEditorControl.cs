// Stand-in for the native engine core's UGC.UGEditorControl (part 036): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGEditorControl
    {
        internal static unsafe int GetExpandAction(void* p0) { return default; }
    }
}
