// Stand-in for the engine's SuperMap.Data.FieldInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfo
    {
        internal IntPtr ugcHandle { get; set; }
        public string Name { get; set; }
        public FieldInfo Clone() { return (FieldInfo)MemberwiseClone(); }
        public global::SuperMap.Data.FieldType Type { get; set; }
    }
}
