// Stand-in for the engine's SuperMap.Realspace.Layer3DSettingGrid: plain, only the members that callers use.
using System.Collections.Generic;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DSettingGrid : Layer3DSetting
    {
        public override Layer3DSettingType Type { get { return Layer3DSettingType.Grid; } }
        public bool IsTransparent { get; set; }
        public Colors ColorTable { get; set; }
        public List<double> GridValueTable { get; set; }
        public int OpaqueRate { get; set; }
        public Color TransparentColor { get; set; }
        public int TransparentColorTolerance { get; set; }
        public bool RenderingWithMultiResolution { get; set; }
        public bool IsSpecialValueTransparent { get; set; }
        public double SpecialValue { get; set; }
    }
}
