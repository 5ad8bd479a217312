// Stand-in for the engine's SuperMap.Realspace.Camera: the place and view of a scene's camera, held as set.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public struct Camera
    {
        public Camera(double longitude, double latitude, double altitude) : this()
        {
            Longitude = longitude;
            Latitude = latitude;
            Altitude = altitude;
        }
        public double Longitude { get; set; }
        public double Latitude { get; set; }
        public double Altitude { get; set; }
        public AltitudeMode AltitudeMode { get; set; }
        public double Heading { get; set; }
        public double Tilt { get; set; }
    }
}
