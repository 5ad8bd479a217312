// Stand-in for the engine's SuperMap.UI.LayersTreeNodeGridUniqueThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's gridunique theme.
    /// </summary>
    public class LayersTreeNodeGridUniqueThemeItem : LayersTreeNodeThemeItem
    {
        public LayersTreeNodeGridUniqueThemeItem(string text, object themeItem)
            : base(text, themeItem)
        {
        }
        public global::SuperMap.Mapping.ThemeGridUniqueItem ThemeGridUniqueItem { get { return GetData() as global::SuperMap.Mapping.ThemeGridUniqueItem; } }
    }
}
