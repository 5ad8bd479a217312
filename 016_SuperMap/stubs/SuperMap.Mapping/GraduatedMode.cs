// Stand-in for the engine's SuperMap.Mapping.GraduatedMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum GraduatedMode
    {
        Constant,
        SquareRoot,
        Logarithm,
    }
}
