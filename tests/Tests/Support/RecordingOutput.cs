using System;
using System.Collections.Generic;
using SuperMap.Desktop;

namespace Tests.Support
{
    /// <summary>
    /// The desktop's output window for the tests: keeps every line written, after the kind of its type (the names of
    /// a kind share its bit: Information or Exception); an exception is kept as "kind function: exception type".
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
        public void Output(string message, InfoType type) { Lines.Add(Kind(type) + ": " + message); }
        public void Output(Exception ex, InfoType type, FunctionID funID) { Lines.Add(Kind(type) + " " + funID + ": " + ex.GetType().Name); }
        private static string Kind(InfoType type) { return type == InfoType.Exception ? "Exception" : type == InfoType.Information ? "Information" : "None"; }
        public void ClearOutput() { Lines.Clear(); }
        public event OutputtingEventHandler Outputting;
    }
}
