namespace SuperMap.Desktop
{
    /// <summary>
    /// The kind of a message written to the output window. The kinds are the bits of
    /// GlobalParameters.OutputInfoType, as the start-up file's InfoType node reads and writes
    /// them: information 1, exceptions 2. The options page names the two bits Info and Debug;
    /// each other name stands on the bit of its kind (failures and caught exceptions on 2).
    /// </summary>
    public enum InfoType
    {
        Information = 1,
        StatusInfo = 1,
        Warning = 1,
        Warn = 1,
        Error = 2,
        Fail = 2,
        Failed = 2,
        Fatal = 2,
        Exception = 2,
        Tip = 1,
        Info = 1,
        Log = 1,
        Normal = 1,
        Question = 1,
        Success = 1,
        Debug = 2,
        Message = 1,
        Succeed = 1,
        Succeeded = 1,
        Description = 1,
        Prompt = 1,
        Dialog = 1,
        None = 0,
        // Part 038 writes caught exceptions' stack traces with it.
        Candidate = 2,
        FatalError = 2,
        Important = 1,
        Hint = 1,
        Busy = 1,
        PromptMessage = 1,
        InvalidValue = 1
        ,
        // The important message part 043 writes.
        Impentant = 1
    }
}
