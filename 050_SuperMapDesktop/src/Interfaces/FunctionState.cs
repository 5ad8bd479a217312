namespace SuperMap.Desktop
{
    /// <summary>
    /// The state of a long-running function.
    /// </summary>
    internal enum FunctionState
    {
        Running,
        Paused
    }
}
