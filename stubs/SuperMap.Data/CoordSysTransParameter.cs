// Stand-in for the engine's SuperMap.Data.CoordSysTransParameter: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class CoordSysTransParameter : IDisposable
    {
        internal void ClearHandle() { }
        internal IntPtr ugcHandle { get; set; }
        public double RotateX { get; set; }
        public double RotateY { get; set; }
        public double RotateZ { get; set; }
        public double ScaleDifference { get; set; }
        public double TranslateX { get; set; }
        public double TranslateY { get; set; }
        public double TranslateZ { get; set; }
        // Reading and writing the parameters as XML need the engine: the stand-in reads nothing and writes an empty string.
        public bool FromXML(string xml) { return false; }
        public string ToXML() { return string.Empty; }
        public void Dispose() { }
    }
}
