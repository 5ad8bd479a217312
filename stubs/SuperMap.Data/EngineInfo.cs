// Stand-in for the engine's SuperMap.Data.EngineInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class EngineInfo
    {
        public object SupportExtensions { get; set; }
        public object EngineFamily { get; set; }
        public global::SuperMap.Data.EngineType Type { get; set; }
        public string Name { get; set; }
    }
}
