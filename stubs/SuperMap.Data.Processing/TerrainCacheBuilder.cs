// Stand-in for the GIS engine's SuperMap.Data.Processing.TerrainCacheBuilder: a terrain cache of a grid dataset (see CacheBuilder3D).
namespace SuperMap.Data.Processing
{
    public class TerrainCacheBuilder : CacheBuilder3D
    {
        public DatasetGrid Dataset { get; set; }
        public int SampleSize { get; set; }
        public GeoRegion ClipRegion { get; set; }
    }
}
