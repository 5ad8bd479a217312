// Stand-in for the engine's SuperMap.Data.GeoRegion: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoRegion : Geometry
    {
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public void Reset() { }
    }
}
