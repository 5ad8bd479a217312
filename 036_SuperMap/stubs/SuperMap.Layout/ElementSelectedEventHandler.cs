// Stand-in for the engine's SuperMap.Layout.ElementSelectedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public delegate void ElementSelectedEventHandler(object sender, ElementSelectedEventArgs e);
}
