// Stand-in for the engine's SuperMap.Data.GeoPrimeMeridian: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class GeoPrimeMeridian
    {
        public GeoPrimeMeridian() { }
        public GeoPrimeMeridian(GeoPrimeMeridianType type) { Type = type; }
        public GeoPrimeMeridian(double longitudeValue, string name)
        {
            LongitudeValue = longitudeValue;
            Name = name;
            Type = GeoPrimeMeridianType.UserDefined;
        }
        public GeoPrimeMeridianType Type { get; set; }
        public double LongitudeValue { get; set; }
        public string Name { get; set; }
    }
}
