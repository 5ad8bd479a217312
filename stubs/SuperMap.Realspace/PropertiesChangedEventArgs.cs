// Stand-in for the engine's SuperMap.Realspace.PropertiesChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class PropertiesChangedEventArgs : EventArgs
    {
            public PropertiesChangedEventArgs(FlyEventType eventType) { EventType = eventType; }
        public FlyEventType EventType { get; private set; }
}
}
