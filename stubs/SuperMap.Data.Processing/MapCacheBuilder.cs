// Stand-in for the engine's SuperMap.Data.Processing.MapCacheBuilder: plain. Reading a map cache's configuration file
// needs the native engine: the stand-in reads none, and the cache name stays as set.
namespace SuperMap.Data.Processing
{
    public class MapCacheBuilder
    {
        public string CacheName { get; set; }
        public bool FromConfigFile(string fileName) { return false; }
    }
}
