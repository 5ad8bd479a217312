namespace SuperMap.Desktop
{
    /// <summary>
    /// The function IDs that the map editing commands report by number (cast to FunctionID).
    /// </summary>
    internal static class AttributeID
    {
        internal const int ID_EDITOR_GEOMETRY_PASTE = (int)FunctionID.MapPasteGeometry;
        internal const int ID_STYLE_BRUS = (int)FunctionID.MapStyleBrush;
    }
}
