namespace SuperMap.Desktop
{
    /// <summary>
    /// The level of a line written to the log file.
    /// </summary>
    public enum LogLevel
    {
        None,
        Debug,
        Info,
        Warning,
        Error
    }
}
