// Stand-in for the engine's SuperMap.Realspace.StatusChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class StatusChangedEventArgs : EventArgs
    {
            public StatusChangedEventArgs(FlyStatus preStatus, FlyStatus currentStatus) { PreStatus = preStatus; CurrentStatus = currentStatus; }
        public FlyStatus PreStatus { get; private set; }
        public FlyStatus CurrentStatus { get; private set; }
}
}
