// Stand-in for the GIS engine's SuperMap.Data.Processing.VectorCacheBuilder: a vector cache of a dataset's records (see CacheBuilder3D).
namespace SuperMap.Data.Processing
{
    public class VectorCacheBuilder : CacheBuilder3D
    {
        public DatasetVector Dataset { get; set; }
        public Recordset Recordset { get; set; }
        public Rectangle2D Bounds { get; set; }
        public EncodeType EncodeType { get; set; }
        public string[] FieldNames { get; set; }
        public bool IsBuildLOD { get; set; }
        public double SimplificationPercent { get; set; }
        public double TileWidth { get; set; }
        // Reading a cache's configuration file needs the engine: the stand-in reads none.
        public bool FromConfigFile(string fileName) { return false; }
    }
}
