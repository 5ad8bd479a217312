// Stand-in for the engine's SuperMap.Data.CursorType: the recordset cursor kinds that callers name.
using System;

namespace SuperMap.Data
{
    public enum CursorType
    {
        Static = 0,
        Dynamic = 1,
        STATIC,
    }
}
