namespace SuperMap.Desktop
{
    /// <summary>
    /// Debugging output of the data view: the stack traces that the property controls report.
    /// </summary>
    internal static class Debug
    {
        internal static void PrintStackTrace(string stackTrace)
        {
            System.Diagnostics.Debug.WriteLine(stackTrace);
        }
    }
}
