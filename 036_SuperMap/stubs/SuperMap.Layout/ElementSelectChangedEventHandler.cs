// Stand-in for the engine's SuperMap.Layout.ElementSelectChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public delegate void ElementSelectChangedEventHandler(object sender, ElementSelectChangedEventArgs e);
}
