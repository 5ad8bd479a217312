// Stand-in for the engine's SuperMap.Data.PrjCoordSys: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class PrjCoordSys
    {
        internal IntPtr ugcHandle { get; set; }
        internal void ClearObjectsManagedHandle() { }
        internal static global::SuperMap.Data.PrjCoordSys CreateObjectsManagedInstance() { return new PrjCoordSys(); }
        internal static void SetPrjCoordSys(global::System.IntPtr p0, global::System.IntPtr p1) { }
        public PrjCoordSysType Type { get; set; }
        public global::SuperMap.Data.Unit CoordUnit { get; set; }
        public string Name { get; set; }
        public bool ToFile(string p0, object p1) { return default; }
        public bool FromFile(string p0, object p1) { return default; }
        public GeoCoordSys GeoCoordSys { get; set; }
        public Projection Projection { get; set; }
        public PrjParameter PrjParameter { get; set; }
        public PrjCoordSys() { }
        // An earth system of a type stands on the engine's default geographic system, WGS 1984; a planar one has none.
        public PrjCoordSys(PrjCoordSysType type)
        {
            Type = type;
            if (type != PrjCoordSysType.NonEarth && type != PrjCoordSysType.PCS_NON_EARTH && type != PrjCoordSysType.None)
            {
                GeoCoordSys = new GeoCoordSys(GeoCoordSysType.GCS_WGS_1984, GeoSpatialRefType.SpatialRefEarthLongitudeLatitude);
            }
        }
        public PrjCoordSys(GeoCoordSys geoCoordSys, Projection projection, PrjParameter prjParameter, string name)
        {
            GeoCoordSys = geoCoordSys;
            Projection = projection;
            PrjParameter = prjParameter;
            Name = name;
            Type = PrjCoordSysType.PCS_USER_DEFINED;
        }
        // Reads the type back from a system's XML, whole or cut out of a map's XML (its sml prefix then undeclared); false when it holds none.
        public bool FromXML(string xml)
        {
            global::System.Text.RegularExpressions.Match match = global::System.Text.RegularExpressions.Regex.Match(xml ?? string.Empty, "<sml:Type>(\\w+)</sml:Type>");
            PrjCoordSysType type;
            if (!match.Success || !Enum.TryParse(match.Groups[1].Value, out type))
            {
                return false;
            }
            Type = type;
            return true;
        }
        // A copy of another system's values.
        public PrjCoordSys(PrjCoordSys prjCoordSys)
        {
            Type = prjCoordSys.Type;
            CoordUnit = prjCoordSys.CoordUnit;
            Name = prjCoordSys.Name;
            GeoCoordSys = prjCoordSys.GeoCoordSys;
            Projection = prjCoordSys.Projection;
            PrjParameter = prjCoordSys.PrjParameter;
        }
        // The system as the element a map's XML holds, with its type.
        public string ToXML()
        {
            global::System.Xml.Linq.XNamespace sml = "http://www.supermap.com/sml";
            return new global::System.Xml.Linq.XElement(sml + "CoordinateReferenceSystem", new global::System.Xml.Linq.XAttribute(global::System.Xml.Linq.XNamespace.Xmlns + "sml", sml), new global::System.Xml.Linq.XElement(sml + "Type", Type)).ToString();
        }
        public global::SuperMap.Data.Unit DistanceUnit { get; set; }
    }
}
