// Stand-in for the engine's SuperMap.Data.GeoPie: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPie : Geometry
    {
    }
}
