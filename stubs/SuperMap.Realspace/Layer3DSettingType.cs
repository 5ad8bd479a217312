// Stand-in for the engine's SuperMap.Realspace.Layer3DSettingType: plain, only the members that callers use.

namespace SuperMap.Realspace
{
    public enum Layer3DSettingType
    {
        Vector,
        Image,
        Grid,
        VECTOR = Vector,
        IMAGE = Image,
        GRID = Grid,
        NORMAL
    }
}
