// Stand-in for the engine's SuperMap.Mapping.AvoidMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum AvoidMode
    {
        Two,
        Four,
        Eight,
        Free,
    }
}
