// Stand-in for the engine's SuperMap.Realspace.RouteStop: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class RouteStop
    {
        public string Name { get; set; }
        public bool IsExcluded { get; set; }
        public StopMode Mode { get; set; }
        public double Duration { get; set; }
        public double WaitTime { get; set; }
        public double RotationDuration { get; set; }
        public Camera Camera { get; set; }
            private readonly System.Collections.Generic.List<RotationItem> m_rotationItems = new System.Collections.Generic.List<RotationItem>();
        public RouteStop() { }
        public RouteStop(RouteStop stop)
        {
            Name = stop.Name; IsExcluded = stop.IsExcluded; Mode = stop.Mode; Duration = stop.Duration; WaitTime = stop.WaitTime;
            RotationDuration = stop.RotationDuration; Camera = stop.Camera; Speed = stop.Speed; AngularSpeed = stop.AngularSpeed;
            IsSlowTurning = stop.IsSlowTurning; TurnTime = stop.TurnTime; m_rotationItems.AddRange(stop.m_rotationItems);
        }
        public double Speed { get; set; }
        public double AngularSpeed { get; set; }
        public bool IsSlowTurning { get; set; }
        public double TurnTime { get; set; }
        public System.Collections.Generic.List<RotationItem> RotationItems { get { return m_rotationItems; } }
        public GeoStyle3D Style { get; set; } = new GeoStyle3D();
}
}
