// Stand-in for the engine's SuperMap.UI.Controls.Properties.Resources: the captions of the trees' group nodes.
namespace SuperMap.UI.Controls.Properties
{
    internal static class Resources
    {
        internal const string String_Workspace = "Workspace";
        internal const string String_Datasources = "Datasources";
        internal const string String_Maps = "Maps";
        internal const string String_Layouts = "Layouts";
        internal const string String_Scenes = "Scenes";
        internal const string String_Resources = "Resources";
        internal const string String_SymbolMarker = "Marker Symbol Library";
        internal const string String_SymbolLine = "Line Symbol Library";
        internal const string String_SymbolFill = "Fill Symbol Library";
        internal const string String_TopologyDatasetRelations = "Relations";
        internal const string String_TopologyErrorDatasets = "Errors";
        internal const string String_Layer3Ds = "Layer3Ds";
        internal const string String_TerrainLayers = "TerrainLayers";
        internal const string String_ScreenLayer3Ds = "ScreenLayer3Ds";
        internal const string String_OtherColors = "Other colors...";
    }
}
