// Stand-in for the native engine core's .UGDMap (part 016): plain, no native engine behind it.
using System;
    internal unsafe struct UGDMap
    {
        internal static unsafe global::UGC.UGMapBookMark* MapBookMarkNew() { return default; }
        internal static unsafe void MapBookMarkDispose(global::UGC.UGMapBookMark* p0) { }
        internal static unsafe void MapBookMarkDelete(global::UGC.UGMapBookMark* p0) { }
        internal static unsafe double GetMapBookMarkMapScale(global::UGC.UGMapBookMark* p0) { return default; }
        internal static unsafe void SetMapBookMarkMapScale(global::UGC.UGMapBookMark* p0, double p1) { }
    }
