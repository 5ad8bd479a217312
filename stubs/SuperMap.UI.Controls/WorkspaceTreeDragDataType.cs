// Stand-in for the engine's SuperMap.UI.WorkspaceTreeDragDataType: plain, the kinds that callers test a drag's DataType against.
namespace SuperMap.UI
{
    public enum WorkspaceTreeDragDataType : long
    {
        AllDataSet = WorkspaceTreeNodeDataType.Dataset,
        Xml = 1L << 47,
    }
}
