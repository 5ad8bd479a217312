// Stand-in for the engine's SuperMap.Realspace.TerrainLayerRemovedEventArgs: the terrain layer concerned.
using System;

namespace SuperMap.Realspace
{
    public class TerrainLayerRemovedEventArgs : EventArgs
    {
        public TerrainLayer Layer { get; set; }
    }
}
