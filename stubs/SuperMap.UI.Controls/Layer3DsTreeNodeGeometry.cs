// Stand-in for the engine's SuperMap.UI.Layer3DsTreeNodeGeometry: a node of the 3D layers tree that shows a screen layer's geometry by its index.
namespace SuperMap.UI
{
    public class Layer3DsTreeNodeGeometry : Layer3DsTreeNodeBase
    {
        public Layer3DsTreeNodeGeometry(string text, int index)
            : base(text, index, Layer3DsTreeNodeDataType.GeometryAttachement)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}
