// Stand-in for the GIS engine's SuperMap.Data.Processing.ImageCacheBuilder: an image cache of an image or grid dataset (see CacheBuilder3D).
namespace SuperMap.Data.Processing
{
    public class ImageCacheBuilder : CacheBuilder3D
    {
        public DatasetImage Dataset { get; set; }
        public DatasetGrid DatasetGrid { get; set; }
        public int SampleSize { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public string ImageFileName { get; set; }
        public CacheImageType ImageType { get; set; }
    }
}
