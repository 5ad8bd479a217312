// Stand-in for the native engine core's UGC.UGDrawing (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGDrawing
    {
        internal static unsafe global::UGC.UGGraphics* SetGraphics(global::UGC.UGDrawing* p0, global::UGC.UGGraphics* p1) { return default; }
        internal static unsafe void Draw(global::UGC.UGDrawing* p0, global::System.IntPtr p1) { }
    }
}
