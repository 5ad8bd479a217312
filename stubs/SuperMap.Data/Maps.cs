// Stand-in for the engine's SuperMap.Data.Maps: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Maps
    {
        public bool Remove(string p0) { return default; }
        public int Count { get; set; }
    }
}
