// Stand-in for the engine's SuperMap.Data.GeoGraphicObject, the geometry of a plot symbol: plain, only what callers use.
namespace SuperMap.Data
{
    public class GeoGraphicObject : Geometry
    {
    }
}
