// Stand-in for the engine's SuperMap.Layout.ElementSelectChangedType: plain, only the members that callers use.
namespace SuperMap.Layout
{
    public enum ElementSelectChangedType
    {
        MapActionInfoChanged,
        FinalItemDelete,
    }
}
