/*
 * Numbers menu item kinds with the same values as ToolStripMenuItem3DType, without
 * CreateNodeAnimation. Separator is 0, so an unset value reads as Separator.
 */
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal enum ToolStripMenuItemType
    {
        Separator = 0,
        Import = 1,
        Export = 2,
        MoveToStart = 3,
        MoveToEnd = 4,
        MoveUp = 5,
        MoveDown = 6,
        Remove = 7,
        Rename = 8,
        TSPStart = 10,
        TSPEnd = 11,
        TSPMiddle = 12,
        TSPStartEnd = 13,
        AddPoints = 14,
        CenterManager = 20,
        SaveResult = 50
    }
}
