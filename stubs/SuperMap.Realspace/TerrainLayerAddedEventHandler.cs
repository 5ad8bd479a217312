// Stand-in for the engine's SuperMap.Realspace.TerrainLayerAddedEventHandler.

namespace SuperMap.Realspace
{
    public delegate void TerrainLayerAddedEventHandler(object sender, TerrainLayerAddedEventArgs e);
}
