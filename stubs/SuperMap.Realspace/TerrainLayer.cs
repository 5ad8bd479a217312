// Stand-in for the engine's SuperMap.Realspace.TerrainLayer: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class TerrainLayer
    {
        public string Name { get; set; }
        public string DataName { get; set; }
        public SuperMap.Data.Dataset Dataset { get; set; }
        public Rectangle2D Bounds { get; set; }
        public string Caption { get; set; }
        public bool IsVisible { get; set; } = true;
    }
}
