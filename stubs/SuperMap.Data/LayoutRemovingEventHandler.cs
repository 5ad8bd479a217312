// Stand-in for the engine's SuperMap.Data.LayoutRemovingEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public delegate void LayoutRemovingEventHandler(object sender, LayoutRemovingEventArgs e);
}
