// The plugin's files import both SuperMap.Data (which holds the engine's Resources) and SuperMap.Desktop.Properties:
// their Resources.String_... is the core's resource class.
global using Resources = SuperMap.Desktop.Properties.Resources;
