// Stand-in for the engine's SuperMap.Realspace.RotationItem: one turn of a route stop, held as set.
namespace SuperMap.Realspace
{
    public class RotationItem
    {
        public RotationItem(double heading, double altitude, double tilt, bool clockWise)
        {
            Heading = heading;
            Altitude = altitude;
            Tilt = tilt;
            ClockWise = clockWise;
        }
        public double Heading { get; set; }
        public double Altitude { get; set; }
        public double Tilt { get; set; }
        public bool ClockWise { get; set; }
    }
}
