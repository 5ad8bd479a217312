using System;
using System.Collections.Generic;
using SuperMap.Desktop;

namespace Tests.Support
{
    /// <summary>
    /// The desktop's output window for the tests: keeps every line written; an exception is kept as
    /// "type function: exception type".
    /// </summary>
    public class RecordingOutput : IOutput
    {
        public readonly List<string> Lines = new List<string>();

        public string this[int line] { get { return Lines[line]; } }
        public int LineCount { get { return Lines.Count; } }
        public int MaxLineCount { get; set; }
        public bool IsWordWrapped { get; set; }
        public bool IsTimePrefixAdded { get; set; } = true;
        public string TimePrefixFormat { get; set; }
        public void Output(string message) { Lines.Add(message); }
        public void Output(string message, InfoType type) { Lines.Add(type + ": " + message); }
        public void Output(Exception ex, InfoType type, FunctionID funID) { Lines.Add(type + " " + funID + ": " + ex.GetType().Name); }
        public void ClearOutput() { Lines.Clear(); }
        public event OutputtingEventHandler Outputting;
    }
}
