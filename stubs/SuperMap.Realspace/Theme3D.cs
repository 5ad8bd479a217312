// Stand-in for the engine's SuperMap.Realspace.Theme3D: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3D
    {
        public Theme3DType Type { get; set; }
        public Layer3DDataset ThemeDataLayer3D { get; set; }
        // Writing a theme's description needs the 3D engine: the stand-in writes none.
        public string ToXML() { return string.Empty; }
        // Reading a theme's description needs the 3D engine: the stand-in reads none.
        public bool FromXML(string xml) { return false; }
    }
}
