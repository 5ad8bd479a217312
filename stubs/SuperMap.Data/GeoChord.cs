// Stand-in for the engine's SuperMap.Data.GeoChord: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoChord : Geometry
    {
    }
}
