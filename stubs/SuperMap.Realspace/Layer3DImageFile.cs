// Stand-in for the engine's SuperMap.Realspace.Layer3DImageFile: plain, only the members that callers use.
using System.Drawing;

namespace SuperMap.Realspace
{
    public class Layer3DImageFile : Layer3D
    {
        public int OpaqueRate { get; set; }
        public bool IsTransparent { get; set; }
        public Color TransparentColor { get; set; }
        public int TransparentColorTolerance { get; set; }
        public bool RenderingWithMultiResolution { get; set; }
    }
}
