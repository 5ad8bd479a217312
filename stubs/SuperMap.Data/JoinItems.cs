// Stand-in for the engine's SuperMap.Data.JoinItems: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class JoinItems
    {
        public object ToArray() { return default; }
        public void AddRange(object p0) { }
        public int Count { get; set; }
    }
}
