// Stand-in for the engine's SuperMap.Data.GeoMapScaleType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public enum GeoMapScaleType
    {
        Barrier,
        GreatWall,
        Grid,
        LineCrossRailway,
        Railway,
        RailwayMidSplit,
        Rular,
        Sawtooth,
        Text,
    }
}
