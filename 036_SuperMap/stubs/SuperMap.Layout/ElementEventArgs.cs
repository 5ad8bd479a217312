// Stand-in for the engine's SuperMap.Layout.ElementEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class ElementEventArgs : EventArgs
    {
        public ElementEventArgs(int p0, bool p1) { }
        public bool Cancel { get; set; }
    }
}
