// Stand-in for the engine's SuperMap.UI.LayersTreeNodeRangeThemeItem: plain, only the members that callers use.
using System;

namespace SuperMap.UI
{
    /// <summary>
    /// The node of one item of a layer's range theme.
    /// </summary>
    public class LayersTreeNodeRangeThemeItem : LayersTreeNodeThemeItem
    {
        public LayersTreeNodeRangeThemeItem(string text, object themeItem)
            : base(text, themeItem)
        {
        }
        public global::SuperMap.Mapping.ThemeRangeItem ThemeRangeItem { get { return GetData() as global::SuperMap.Mapping.ThemeRangeItem; } }
    }
}
