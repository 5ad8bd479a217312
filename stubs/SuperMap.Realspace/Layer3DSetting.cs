// Stand-in for the engine's SuperMap.Realspace.Layer3DSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public abstract class Layer3DSetting
    {
        public abstract Layer3DSettingType Type { get; }
    }
}
