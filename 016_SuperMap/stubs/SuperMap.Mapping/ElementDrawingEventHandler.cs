// Stand-in for the engine's SuperMap.Mapping.ElementDrawingEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Mapping
{
    public delegate void ElementDrawingEventHandler(object sender, ElementDrawingEventArgs e);
}
