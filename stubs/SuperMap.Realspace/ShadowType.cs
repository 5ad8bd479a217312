// Stand-in for the engine's SuperMap.Realspace.ShadowType: plain, only the members that callers use.
namespace SuperMap.Realspace
{
    public enum ShadowType
    {
        ShadowTypeNone,
        Selection,
        All
    }
}
