namespace SuperMap.Desktop
{
    /// <summary>
    /// The help source chosen in the options form.
    /// </summary>
    internal enum _HelpSourceOption
    {
        OnlineFirst,
        LocationFirst,
        OnlyLocation
    }
}
