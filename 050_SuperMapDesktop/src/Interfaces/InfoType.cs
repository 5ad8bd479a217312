namespace SuperMap.Desktop
{
    /// <summary>
    /// The kind of a message written to the output window.
    /// </summary>
    public enum InfoType
    {
        Information,
        StatusInfo,
        Warning,
        Warn,
        Error,
        Fail,
        Failed,
        Fatal,
        Exception,
        Tip,
        Info,
        Log,
        Normal,
        Question,
        Success,
        Debug,
        Message,
        Succeed,
        Succeeded,
        Description,
        Prompt,
        Dialog,
        None,
        Candidate,
        FatalError,
        Important,
        Hint,
        Busy,
        PromptMessage,
        InvalidValue
        ,
        // The important message part 043 writes.
        Impentant
    }
}
