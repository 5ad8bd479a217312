/*
 * Numbers menu item kinds in bands: 0 to 8, 10 to 14, 20, and 50 upward. It matches
 * ToolStripMenuItemType's values and adds CreateNodeAnimation at 51.
 */
namespace SuperMap.Desktop
{
    internal enum ToolStripMenuItem3DType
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
        SaveResult = 50,
        CreateNodeAnimation = 51
    }
}
