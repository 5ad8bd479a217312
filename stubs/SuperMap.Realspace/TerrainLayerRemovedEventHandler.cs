// Stand-in for the engine's SuperMap.Realspace.TerrainLayerRemovedEventHandler.

namespace SuperMap.Realspace
{
    public delegate void TerrainLayerRemovedEventHandler(object sender, TerrainLayerRemovedEventArgs e);
}
