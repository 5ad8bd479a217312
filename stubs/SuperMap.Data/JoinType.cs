// Stand-in for the engine's SuperMap.Data.JoinType: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum JoinType
    {
        INNERJOIN,
        LEFTJOIN,
    }
}
