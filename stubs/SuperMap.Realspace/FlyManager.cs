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
        private readonly Routes m_routes = new Routes();
        public double PlayRate { get; set; }
        public Routes Routes { get { return m_routes; } }
    }
}
