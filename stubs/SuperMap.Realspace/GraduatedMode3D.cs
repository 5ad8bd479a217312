// Stand-in for the engine's SuperMap.Realspace.GraduatedMode3D: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum GraduatedMode3D
    {
        CONSTANT,
        LINEAR,
        SQUAREROOT,
        LOGARITHM,
        UniValue = CONSTANT
    }
}
