// Stand-in for the engine's SuperMap.Realspace.FlyManager: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class FlyManager
    {
        public event PropertiesChangedEventHandler PropertiesChanged;
        public event StatusChangedEventHandler StatusChanged;
        public event StopArrivedEventHandler StopArrived;
    }
}
