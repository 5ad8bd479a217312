// Stand-in for the engine's SuperMap.Realspace.Layer3DMap: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DMap : Layer3D
    {
        public global::SuperMap.Mapping.Map Map { get; set; }
    }
}
