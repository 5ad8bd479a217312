// Stand-in for the GIS engine's SuperMap.Data.Processing.SceneCacheBuilder: the cache of a scene's layers and terrain,
// written with a workspace of its own (see CacheBuilder3D: values kept as set, Build writes nothing and answers false).
namespace SuperMap.Data.Processing
{
    public class SceneCacheBuilder : CacheBuilder3D
    {
        public SuperMap.Realspace.Scene Scene { get; set; }
        public string OutputSceneName { get; set; }
        public string[] OutputLayerNames { get; set; }
        public string[] OutputTerrainLayerNames { get; set; }
        public WorkspaceConnectionInfo OutputWorkspaceConnectionInfo { get; set; }
        public int UpdateSize { get; set; }
        public CacheImageSize ImageSize { get; set; }
        public CompressedTextureType CompressedTextureType { get; set; }
        public GeoRegion ClipRegion { get; set; }
        public int SampleSize { get; set; }
    }
}
