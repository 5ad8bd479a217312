// Stand-in for the engine's SuperMap.Data.FieldInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class FieldInfo
    {
        public FieldInfo()
        {
        }

        public FieldInfo(string name)
        {
            Name = name;
        }

        internal IntPtr ugcHandle { get; set; }
        public string Name { get; set; }
        public FieldType Type { get; set; }
        public FieldInfo Clone() { return (FieldInfo)MemberwiseClone(); }
    }
}
