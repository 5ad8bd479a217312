// Stand-in for the GIS engine's SuperMap.Data.Processing.MapCacheVersion: the format version of a map cache.
// Part 007 reads each version under three names (Version50, VERSION_50, V50; FiftyRC1 for 5.0 too): one value each.
namespace SuperMap.Data.Processing
{
    public enum MapCacheVersion
    {
        Version20 = 20,
        Version21 = 21,
        Version30 = 30,
        Version31 = 31,
        Version40 = 40,
        Version50 = 50,
        VERSION_20 = Version20,
        VERSION_21 = Version21,
        VERSION_30 = Version30,
        VERSION_31 = Version31,
        VERSION_40 = Version40,
        VERSION_50 = Version50,
        V40 = Version40,
        V50 = Version50,
        FiftyRC1 = Version50
    }
}
