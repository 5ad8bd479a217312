namespace SuperMap.Desktop
{
    /// <summary>
    /// A long-running function that the task manager shows: its name and state, pause and cancel, and
    /// the event it raises when it completes.
    /// </summary>
    internal interface IFunction
    {
        string Name { get; }

        FunctionState FunctionState { get; }

        void Pause();

        void Cancel();

        event FunctionCompletedEventHandler FunctionCompleted;

        void Execute();
    }
}
