using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The output window: messages, exceptions and log lines of the desktop and its plugins.
    /// </summary>
    public interface IOutput
    {
        string this[int line] { get; }

        int LineCount { get; }

        int MaxLineCount { get; set; }

        bool IsWordWrapped { get; set; }

        bool IsTimePrefixAdded { get; set; }

        string TimePrefixFormat { get; set; }

        void Output(string message);

        void Output(string message, InfoType type);

        void Output(Exception ex, InfoType type, FunctionID funID);

        void ClearOutput();

        event OutputtingEventHandler Outputting;
    }
}
