// Stand-in for the engine's SuperMap.UI.LayersTreeNodeThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's theme; its parent is the layer's node.
    /// </summary>
    public class LayersTreeNodeThemeItem : LayersTreeNodeBase
    {
        public LayersTreeNodeThemeItem(string text, object themeItem)
            : base(text, themeItem, LayersTreeNodeDataType.PredefinedPlanarOtherThemeChild)
        {
        }
        // The layer of the theme: the parent node's.
        public new global::SuperMap.Mapping.Layer Layer { get { LayersTreeNodeBase parent = Parent as LayersTreeNodeBase; return parent == null ? null : parent.Layer; } }
    }
}
