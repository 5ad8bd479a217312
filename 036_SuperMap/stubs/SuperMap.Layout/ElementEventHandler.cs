// Stand-in for the engine's SuperMap.Layout.ElementEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public delegate void ElementEventHandler(object sender, ElementEventArgs e);
}
