namespace SuperMap.Desktop
{
    /// <summary>
    /// The level of a message written to the output window.
    /// </summary>
    public enum InfoLevel
    {
        Debug,
        Info,
        Warning,
        Error,
        Exception
    }
}
