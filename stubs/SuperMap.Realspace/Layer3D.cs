// Stand-in for the engine's SuperMap.Realspace.Layer3D: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3D
    {
        public Selection3D Selection { get; } = new Selection3D();
        public Layer3DType Type { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
    }
}
