// Stand-in for the engine's SuperMap.Mapping.AlongLineDrawingMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum AlongLineDrawingMode
    {
        Compatible,
        WholeWord,
        EachWord,
        EachWord_A,
        WholeWord_A,
    }
}
