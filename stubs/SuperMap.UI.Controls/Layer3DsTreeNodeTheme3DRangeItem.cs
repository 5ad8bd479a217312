// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeTheme3DRangeItem: plain, only the members that callers use.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeTheme3DRangeItem : Layer3DsTreeNodeTheme3DItem
    {
        public Layer3DsTreeNodeTheme3DRangeItem(Theme3DRangeItem item)
            : base(item, Layer3DsTreeNodeDataType.Theme3DRangeItem)
        {
        }
    }
}
