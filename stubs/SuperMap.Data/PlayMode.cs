// Stand-in for the engine's SuperMap.Data.PlayMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum PlayMode
    {
        Once,
        Loop,
        Forward,
        Constant,
        Cycle,
        OnceOnly,
        SINGLE,
        // The names part 043 reads: play once, play again and again.
        OnceMode = Once,
        ReplayMode = Loop
    }
}
