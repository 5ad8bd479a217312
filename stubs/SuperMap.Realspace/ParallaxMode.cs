// Stand-in for the engine's SuperMap.Realspace.ParallaxMode: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum ParallaxMode
    {
        PARALLAX_MODE_OFF_AXIS,
        NEGATIVE_PARALLAX,
        POSITIVE_PARALLAX
    }
}
