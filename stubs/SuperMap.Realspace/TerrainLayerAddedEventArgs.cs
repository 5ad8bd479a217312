// Stand-in for the engine's SuperMap.Realspace.TerrainLayerAddedEventArgs: the terrain layer concerned.
using System;

namespace SuperMap.Realspace
{
    public class TerrainLayerAddedEventArgs : EventArgs
    {
        public TerrainLayer Layer { get; set; }
    }
}
