// Stand-in for the engine's SuperMap.Data.GeoCoordSys: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoCoordSys
    {
        public GeoDatum GeoDatum { get; set; }
        public string Name { get; set; }
        public GeoCoordSys() { }
        public GeoCoordSys(GeoCoordSys geoCoordSys)
        {
            if (geoCoordSys == null) return;
            GeoDatum = geoCoordSys.GeoDatum;
            Name = geoCoordSys.Name;
            GeoPrimeMeridian = geoCoordSys.GeoPrimeMeridian;
            Type = geoCoordSys.Type;
            CoordUnit = geoCoordSys.CoordUnit;
            SpatialRefType = geoCoordSys.SpatialRefType;
        }
        public GeoCoordSys(GeoCoordSysType type, GeoSpatialRefType spatialRefType)
        {
            Type = type;
            SpatialRefType = spatialRefType;
            CoordUnit = Unit.Degree;
            // A WGS 1984 system stands on the WGS 1984 datum; another type's datum is one the stand-in does not know.
            GeoDatum = new GeoDatum(type == GeoCoordSysType.WGS1984 || type == GeoCoordSysType.GCS_WGS_1984 || type == GeoCoordSysType.Wgs1984 ? GeoDatumType.Datum_WGS1984 : GeoDatumType.DATUM_USER_DEFINED);
        }
        public GeoCoordSys(GeoDatum geoDatum, GeoPrimeMeridian geoPrimeMeridian, GeoSpatialRefType spatialRefType, Unit coordUnit, string name)
        {
            GeoDatum = geoDatum;
            GeoPrimeMeridian = geoPrimeMeridian;
            SpatialRefType = spatialRefType;
            CoordUnit = coordUnit;
            Name = name;
            Type = GeoCoordSysType.UserDefined;
        }
        public GeoCoordSysType Type { get; set; }
        public Unit CoordUnit { get; set; }
        public GeoPrimeMeridian GeoPrimeMeridian { get; set; }
        public GeoSpatialRefType SpatialRefType { get; set; }
        public GeoSpatialRefType GeoSpatialRefType { get { return SpatialRefType; } set { SpatialRefType = value; } }
    }
}
