// Stand-in for the engine's SuperMap.Data.Datasources: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Datasources
    {
        public int Count { get; set; }
        public void Close(string p0) { }
    }
}
