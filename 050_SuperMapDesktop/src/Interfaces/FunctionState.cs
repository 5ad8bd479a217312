namespace SuperMap.Desktop
{
    /// <summary>
    /// The state of a long-running function.
    /// </summary>
    internal enum FunctionState
    {
        Running,
        // The name the map release (part 011) gives the running state.
        Runing = Running,
        Paused
    }
}
