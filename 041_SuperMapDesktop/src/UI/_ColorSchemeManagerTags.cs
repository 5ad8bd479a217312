namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Element names of the color scheme manager file, shared by its reading and writing.
    /// </summary>
    internal static class _ColorSchemeManagerTags
    {
        public static string g_ColorSchemeManager = "ColorSchemeManager";
        public static string g_FileHeader = "FileHeader";
        public static string g_Version = "Version";
        public static string g_ColorSchemeCount = "ColorSchemeCount";
        public static string g_DefaultColorScheme = "DefaultColorScheme";
        public static string g_DataBlock = "DataBlock";
    }
}
