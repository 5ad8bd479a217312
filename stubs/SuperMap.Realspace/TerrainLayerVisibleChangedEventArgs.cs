// Stand-in for the engine's SuperMap.Realspace.TerrainLayerVisibleChangedEventArgs: the terrain layer concerned.
using System;

namespace SuperMap.Realspace
{
    public class TerrainLayerVisibleChangedEventArgs : EventArgs
    {
        public TerrainLayer Layer { get; set; }

        public bool IsVisible { get; set; }
    }
}
