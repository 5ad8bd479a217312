// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class ScreenLayer3DSelectedIndexChangedEventArgs : EventArgs
    {
    }
}
