// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeTheme3DItem: plain, only the members that callers use.
using SuperMap.Realspace;

namespace SuperMap.UI
{
    public class Layer3DsTreeNodeTheme3DItem : Layer3DsTreeNodeBase
    {
        public Layer3DsTreeNodeTheme3DItem(object data, Layer3DsTreeNodeDataType type)
            : base(string.Empty, data, type)
        {
        }
    }
}
