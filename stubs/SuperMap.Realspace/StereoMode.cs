// Stand-in for the engine's SuperMap.Realspace.StereoMode: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum StereoMode
    {
        ANAGLYPHIC,
        QUAD_BUFFER,
        HORIZONTAL_SPLIT,
        VERTICAL_SPLIT,
        SPLIT_HORIZONTAL
    }
}
