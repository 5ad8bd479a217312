// Stand-in for the engine's SuperMap.Data.FillDirectionType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum FillDirectionType
    {
        Outer,
        Inner,
    }
}
