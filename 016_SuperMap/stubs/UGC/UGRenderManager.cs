// Stand-in for the native engine core's UGC.UGRenderManager (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGRenderManager
    {
        internal static unsafe uint smSettingGetSpecialValueColor(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smSettingSetSpecialValueColor(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe double smSettingGetSpecialValue(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smSettingSetSpecialValue(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int smSettingGetBrightness(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smSettingSetBrightness(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int smSettingGetContrast(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smSettingSetContrast(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int smFillBlockStyleGetOpaqueRate(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smFillBlockStyleSetOpaqueRate(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int smSettingIsSpecialValueTransparent(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void smSettingSetSpecialValueTransparent(global::UGC.UGLayer* p0, byte p1) { }
        // A group's layers are kept by its wrapper: moving one out of the native group always succeeds.
        internal static unsafe int smLayerGroupMoveoutAndDeleteLayer(global::UGC.UGLayerGroup* p0, global::UGC.UGLayer* p1) { return 1; }
        internal static unsafe int smLayerGroupMoveoutLayer(global::UGC.UGLayerGroup* p0, global::UGC.UGLayer* p1) { return 1; }
    }
}
