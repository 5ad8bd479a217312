// Stand-in for the engine's SuperMap.Realspace.Layer3DSettingImage: plain, only the members that callers use.
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DSettingImage : Layer3DSetting
    {
        public override Layer3DSettingType Type { get { return Layer3DSettingType.Image; } }
        public bool IsTransparent { get; set; }
        public int OpaqueRate { get; set; }
        public Color TransparentColor { get; set; }
        public int TransparentColorTolerance { get; set; }
        public bool RenderingWithMultiResolution { get; set; }
    }
}
