// Stand-in for the engine's SuperMap.Data.SymbolMarker3D: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class SymbolMarker3D : Symbol
    {
        // The thumbnail and the model are made by the engine: the stand-in has a blank thumbnail and an empty model.
        public global::System.Drawing.Bitmap GetThumbnail() { return new global::System.Drawing.Bitmap(1, 1); }
        public GeoModel GetGeoModel() { return new GeoModel(); }
    }
}
