// Stand-in for the engine's SuperMap.Data.GeoNorthArrow: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoNorthArrow : Geometry
    {
        public int BindingGeoMapID { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public string ImageFile { get; set; }
        public double Rotation { get; set; }
        public NorthArrowStyleType StyleType { get; set; }
    }
}
