// Stand-in for the engine's SuperMap.UI.LayersTreeNodeGridRangeThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's gridrange theme.
    /// </summary>
    public class LayersTreeNodeGridRangeThemeItem : LayersTreeNodeThemeItem
    {
        public LayersTreeNodeGridRangeThemeItem(string text, object themeItem)
            : base(text, themeItem)
        {
        }
        public global::SuperMap.Mapping.ThemeGridRangeItem ThemeGridRangeItem { get { return GetData() as global::SuperMap.Mapping.ThemeGridRangeItem; } }
    }
}
