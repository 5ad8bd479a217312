// Stand-in for the engine's SuperMap.UI.LayersTreeNodeGraphThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's graph theme.
    /// </summary>
    public class LayersTreeNodeGraphThemeItem : LayersTreeNodeThemeItem
    {
        public LayersTreeNodeGraphThemeItem(string text, object themeItem)
            : base(text, themeItem)
        {
        }
        public global::SuperMap.Mapping.ThemeGraphItem ThemeGraphItem { get { return GetData() as global::SuperMap.Mapping.ThemeGraphItem; } }
    }
}
