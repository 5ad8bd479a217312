// Stand-in for the engine's SuperMap.Data.GeoEllipse: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoEllipse : Geometry
    {
    }
}
