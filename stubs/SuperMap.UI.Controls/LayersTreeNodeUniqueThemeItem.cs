// Stand-in for the engine's SuperMap.UI.LayersTreeNodeUniqueThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's unique theme.
    /// </summary>
    public class LayersTreeNodeUniqueThemeItem : LayersTreeNodeThemeItem
    {
        public LayersTreeNodeUniqueThemeItem(string text, object themeItem)
            : base(text, themeItem)
        {
        }
        public global::SuperMap.Mapping.ThemeUniqueItem ThemeUniqueItem { get { return GetData() as global::SuperMap.Mapping.ThemeUniqueItem; } }
    }
}
