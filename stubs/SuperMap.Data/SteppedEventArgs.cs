// Stand-in for the engine's SuperMap.Data.SteppedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SteppedEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }
        public int Percent { get; set; }
        public TimeSpan RemainTime { get; set; }
        public SteppedEventArgs() { }
        public SteppedEventArgs(int percent, TimeSpan remainTime, string title, string message, string subTitle) { Percent = percent; RemainTime = remainTime; Title = title; Message = message; SubTitle = subTitle; }
        public string SubTitle { get; set; }
        public SteppedEventArgs(int percent, int remainTime, string title, string message, string description) { Percent = percent; RemainTime = TimeSpan.FromSeconds(remainTime); Title = title; Message = message; }
    }
}
