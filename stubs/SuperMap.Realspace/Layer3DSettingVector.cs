// Stand-in for the engine's SuperMap.Realspace.Layer3DSettingVector: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DSettingVector : Layer3DSetting
    {
        public GeoStyle3D Style { get; set; }
        public override Layer3DSettingType Type { get { return Layer3DSettingType.Vector; } }
        public uint UpdateSize { get; set; }
        public string ExtendedHeightField { get; set; }
        public string BottomAltitudeField { get; set; }
        public bool IsDisposed { get; set; }
        public string SideTextureField { get; set; }
        public string TilingUField { get; set; }
        public string TilingVField { get; set; }
        public string TopTextureField { get; set; }
        public string TopTilingUField { get; set; }
        public string TopTilingVField { get; set; }
    }
}
