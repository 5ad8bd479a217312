// Stand-in for the engine's SuperMap.Mapping.DataFlowMessageType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum DataFlowMessageType
    {
        CSV,
        Json,
        GeoJson,
        UserDefine,
    }
}
