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
        // The routes' changes are the manager's: its PropertiesChanged tells of them.
        public FlyManager() { m_routes.Changed += (sender, e) => { if (PropertiesChanged != null) { PropertiesChanged(this, e); } }; }
        public Routes Routes { get { return m_routes; } }
        public double Duration { get; set; }
        public FlyStatus Status { get; private set; }
        // Flying moves the scene's camera, which needs the engine: the stand-in only keeps the status.
        public void Play() { Status = FlyStatus.Play; }
        public void Pause() { Status = FlyStatus.Pause; }
        public void Stop() { Status = FlyStatus.Stop; }
        public void Update() { }
        public double PlayRate { get; set; }
            public int CurrentStopIndex { get; set; }
        public double Progress { get; set; }
}
}
