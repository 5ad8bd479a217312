// Stand-in for the engine's SuperMap.Mapping.AlongLineCulture: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum AlongLineCulture
    {
        English,
        Chinese,
    }
}
