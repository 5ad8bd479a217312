// Stand-in for the engine's SuperMap.Mapping.ElementDrawingEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Mapping
{
    public class ElementDrawingEventArgs : EventArgs
    {
    }
}
