// Stand-in for the engine's SuperMap.Realspace.TimePositionChangedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Realspace
{
    public class TimePositionChangedEventArgs : EventArgs
    {
    }
}
