// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeTheme3DUniqueItem: plain, only the members that callers use.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeTheme3DUniqueItem : Layer3DsTreeNodeTheme3DItem
    {
        public Layer3DsTreeNodeTheme3DUniqueItem(Theme3DUniqueItem item)
            : base(item, Layer3DsTreeNodeDataType.Theme3DUniqueItem)
        {
        }
    }
}
