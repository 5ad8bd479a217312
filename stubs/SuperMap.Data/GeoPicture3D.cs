// Stand-in for the engine's SuperMap.Data.GeoPicture3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoPicture3D : Geometry3D
    {
        public double Width { get; set; }
        public double Height { get; set; }
        public string ImageFile { get; set; }
        public GeoPicture3D() { }
        public GeoPicture3D(string imageFile, Point3D position, double width, double height, float heading)
        {
            ImageFile = imageFile;
            Position = position;
            Width = width;
            Height = height;
            Heading = heading;
        }
        public double Heading { get; set; }
    }
}
