// Stand-in for the native engine core's UGC.UGMapEditorWnd (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGMapEditorWnd
    {
        internal struct ChartSelectFeature
        {
        }
    }
}
