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
        // Two cameras are equal when their place, altitude mode and view are.
        public static bool operator ==(Camera left, Camera right)
        {
            return left.Longitude == right.Longitude && left.Latitude == right.Latitude && left.Altitude == right.Altitude
                && left.AltitudeMode == right.AltitudeMode && left.Heading == right.Heading && left.Tilt == right.Tilt;
        }
        public static bool operator !=(Camera left, Camera right) { return !(left == right); }
        public override bool Equals(object obj) { return obj is Camera && this == (Camera)obj; }
        public override int GetHashCode() { return Longitude.GetHashCode() ^ Latitude.GetHashCode() ^ Altitude.GetHashCode(); }
    }
}
