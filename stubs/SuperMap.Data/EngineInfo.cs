// Stand-in for the engine's SuperMap.Data.EngineInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class EngineInfo
    {
        public string[] SupportExtensions { get; set; }
        public EngineFamilyType EngineFamily { get; set; }
        public global::SuperMap.Data.EngineType Type { get; set; }
        public string Name { get; set; }
    }
}
