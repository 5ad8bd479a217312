namespace SuperMap.Desktop
{
    /// <summary>
    /// Gives new XML interface elements their default values: a label and a key not yet taken, the
    /// smallest free index, and the plugin that they belong to.
    /// </summary>
    internal interface IDefaultValueCreator
    {
        string GetDefaultLabel(string text);

        string GetDefaultKey(string key);

        int GetDefaultIndex();

        PluginInfo GetDefaultPluginInfo();
    }
}
