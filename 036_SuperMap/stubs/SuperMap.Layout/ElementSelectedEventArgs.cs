// Stand-in for the engine's SuperMap.Layout.ElementSelectedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class ElementSelectedEventArgs : EventArgs
    {
        public ElementSelectedEventArgs(int p0) { }
    }
}
