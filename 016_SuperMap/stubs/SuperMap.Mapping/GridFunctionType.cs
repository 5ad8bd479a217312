// Stand-in for the engine's SuperMap.Mapping.GridFunctionType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum GridFunctionType
    {
    }
}
