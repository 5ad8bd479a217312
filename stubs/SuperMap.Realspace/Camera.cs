// Stand-in for the engine's SuperMap.Realspace.Camera: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public struct Camera
    {
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public int Altitude { get; set; }
        public global::SuperMap.Data.AltitudeMode AltitudeMode { get; set; }
        public double Heading { get; set; }
        public double Tilt { get; set; }
        public Camera(int p0, int p1, double p2) { }
    }
}
