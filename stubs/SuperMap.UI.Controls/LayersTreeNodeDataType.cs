// Stand-in for the engine's SuperMap.UI.LayersTreeNodeDataType: plain, only the members that callers use.

namespace SuperMap.UI
{
    public enum LayersTreeNodeDataType
    {
        Layer = 0,
        PredefinedPlanarUniqueAndRangeTheme = 1,
        PredefinedPlanarUniqueAndRangeThemeChild = 2,
        PredefinedPlanarUniqueAndRangeThemeLayerGroup = 3,
        PredefinedPlanarOtherTheme = 4,
        PredefinedPlanarOtherThemeChild = 5,
        PredefinedPlanarVectorStatTheme = 6,
        PredefinedPlanarVectorStatThemeChild = 7,
        HotlinkLayer,
        Label,
        ThemeUniform
    }
}
