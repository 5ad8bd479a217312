// Stand-in for the engine's SuperMap.Data.Geometry: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Geometry
    {
        internal IntPtr ugcHandle { get; set; }
        internal void ClearHandle() { }
        public void SetIsDisposable(bool p0) { }
        public void Dispose() { ClearHandle(); }
        public int ID { get; internal set; }
    }
}
