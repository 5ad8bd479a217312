// Stand-in for the engine's SuperMap.Realspace.Theme3DGraphType: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum Theme3DGraphType
    {
        BAR,
        BAR3D,
        PIE,
        THREE_DIM_PEI,
        STACK,
        STACK_BAR,
        COMB,
        Bar = BAR
    }
}
