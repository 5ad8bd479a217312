// Stand-in for the engine's SuperMap.Realspace.Layer3DSettingGrid: plain, only the members that callers use; the values set are read back.
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DSettingGrid : Layer3DSetting
    {
        public Colors ColorTable { get; set; }
        public bool IsSpecialValueTransparent { get; set; }
        public int OpaqueRate { get; set; }
        public double SpecialValue { get; set; }
        public override Layer3DSettingType Type { get { return Layer3DSettingType.Grid; } }
    }
}
