// Stand-in for the engine's SuperMap.Realspace.Layer3DMap: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DMap : Layer3D
    {
        public global::SuperMap.Mapping.Map Map { get; set; }
        public int OpaqueRate { get; set; }
        public bool IsTransparent { get; set; }
        public global::System.Drawing.Color TransparentColor { get; set; }
        public int TransparentColorTolerance { get; set; }
        public bool RenderingWithMultiResolution { get; set; }
    }
}
