// Stand-in for the engine's SuperMap.Data.TimePositionChangedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TimePositionChangedEventArgs : EventArgs
    {
            public TimePositionChangedEventArgs(double timePosition) { TimePosition = timePosition; }
        public double TimePosition { get; private set; }
}
}
