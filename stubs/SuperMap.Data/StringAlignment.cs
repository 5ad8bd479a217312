// Stand-in for the engine's SuperMap.Data.StringAlignment: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum StringAlignment
    {
        Left,
        Center,
        Right,
        Distributed,
        Distribute = Distributed,
    }
}
