// Stand-in for the engine's SuperMap.Data.Scenes: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Scenes
    {
        public int Count { get; set; }
        public void Remove(string p0) { }
    }
}
