// Stand-in for the engine's SuperMap.Data.GeoParticle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoParticle : Geometry3D
    {
    }
}
