// Stand-in for the engine's SuperMap.Realspace.TerrainLayerVisibleChangedEventHandler.

namespace SuperMap.Realspace
{
    public delegate void TerrainLayerVisibleChangedEventHandler(object sender, TerrainLayerVisibleChangedEventArgs e);
}
