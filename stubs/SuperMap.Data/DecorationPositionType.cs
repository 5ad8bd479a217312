// Stand-in for the engine's SuperMap.Data.DecorationPositionType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum DecorationPositionType
    {
        Start,
        Middle,
        End,
    }
}
