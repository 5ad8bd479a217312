// Stand-in for the engine's SuperMap.Data.PrjFileType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum PrjFileType
    {
        PRJ,
        XML,
    }
}
