// Stand-in for the GIS engine's SuperMap.Data.Processing.VectorModelCacheBuilder: a model cache (see CacheBuilder3D).
// ToConfigFile writes a plain XML file with the cache name and bounds, which the scene then opens as a layer.
namespace SuperMap.Data.Processing
{
    public class VectorModelCacheBuilder : CacheBuilder3D
    {
        public Rectangle2D Bounds { get; set; }

        public bool ToConfigFile(string fileName)
        {
            new System.Xml.Linq.XElement("ModelCache",
                new System.Xml.Linq.XAttribute("name", CacheName ?? string.Empty),
                new System.Xml.Linq.XAttribute("bounds", string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1},{2},{3}", Bounds.Left, Bounds.Bottom, Bounds.Right, Bounds.Top))).Save(fileName);
            return true;
        }
    }
}
