// Stand-in for the engine's SuperMap.Data.PrjFileVersion: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum PrjFileVersion
    {
        PRJ,
        XML,
        UGC60,
    }
}
