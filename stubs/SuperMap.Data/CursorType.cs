// Stand-in for the engine's SuperMap.Data.CursorType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum CursorType
    {
        Static,
        Dynamic,
    }
}
