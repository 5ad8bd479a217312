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
        public Camera(double longitude, double latitude, double altitude, AltitudeMode altitudeMode) : this(longitude, latitude, altitude) { AltitudeMode = altitudeMode; }
        public static Camera Empty { get { return new Camera(); } }
        public bool IsEmpty { get { return Longitude == 0 && Latitude == 0 && Altitude == 0; } }
        public static bool operator ==(Camera a, Camera b) { return a.Longitude == b.Longitude && a.Latitude == b.Latitude && a.Altitude == b.Altitude && a.AltitudeMode == b.AltitudeMode && a.Heading == b.Heading && a.Tilt == b.Tilt; }
        public static bool operator !=(Camera a, Camera b) { return !(a == b); }
        public override bool Equals(object obj) { return obj is Camera && this == (Camera)obj; }
        public override int GetHashCode() { return Longitude.GetHashCode() ^ Latitude.GetHashCode() ^ Altitude.GetHashCode(); }
    }
}
