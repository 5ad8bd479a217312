// Stand-in for the engine's SuperMap.Mapping.BookMarks: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class BookMarks
    {
        internal void ClearHandle() { }
    }
}
