// Stand-in for the engine's SuperMap.Realspace.ScreenCoordinateUnit: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum ScreenCoordinateUnit
    {
        Pixel,
        Percent
    }
}
