// Stand-in for the engine's SuperMap.Data.ForceInfluenceMode: plain, only the members that callers use.
namespace SuperMap.Data
{
    public enum ForceInfluenceMode
    {
        Average, Add
    }
}
