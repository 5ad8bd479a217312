// Stand-in for the engine's SuperMap.Realspace.PixelToGlobeMode: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public enum PixelToGlobeMode
    {
        FixedHeight,
        IgnoreTerrain,
        TerrainAndModel,
        AccurateHeight,
        QuickHeight,
        TerrainAndRegularGrid,
        Terrain,
        TerrainAndRegion,
    }
}
