// Stand-in for the engine's SuperMap.Data.GeoModel: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoModel : Geometry3D
    {
        // Drawing the model needs the engine: the stand-in leaves the picture as it is.
        public bool GetModelImage(global::System.Drawing.Bitmap bitmap, GeoStyle3D style) { return false; }
        public NodeAnimation NodeAnimation { get; } = new NodeAnimation();
        // Reading a model file needs the engine: the stand-in reads nothing.
        public bool FromFile(string fileName) { return false; }
        public string Name { get; set; }
        public BoundingBox BoundingBox { get; set; } = new BoundingBox();
        // Writing the model out needs the engine: the stand-in writes nothing.
        public bool ToSGM(string fileName) { return false; }
    }
}
