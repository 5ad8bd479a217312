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

        public string Name { get; set; }
    }
}
