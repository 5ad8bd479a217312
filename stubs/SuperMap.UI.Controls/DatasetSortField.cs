// Stand-in for the engine's SuperMap.UI.DatasetSortField: plain, only the members that callers use.

namespace SuperMap.UI
{
    public enum DatasetSortField
    {
        Name = 0,
        Type = 1
    }
}
