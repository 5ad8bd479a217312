// Stand-in for the engine's SuperMap.Data.LayoutRemovingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public class LayoutRemovingEventArgs : EventArgs
    {
        public LayoutRemovingEventArgs(string layoutName) { LayoutName = layoutName; }
        public string LayoutName { get; }
        public bool Cancel { get; set; }
    }
}
