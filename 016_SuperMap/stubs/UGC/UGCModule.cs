// Stand-in for the native engine core's UGC.UGCModule (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGCModule
    {
        internal static unsafe int UGC_UGLayersMoveTo(global::UGC.UGLayers* p0, int p1, int p2) { return default; }
        internal static unsafe void UGC_UGLayersInsert(global::UGC.UGLayers* p0, int p1, global::UGC.UGLayer* p2) { }
        internal static unsafe void UGC_MapSetEditMultiLayers(global::UGC.UGLayers* p0, byte p1) { }
        internal static unsafe int UGC_MapGetEditMultiLayers(global::UGC.UGLayers* p0) { return default; }
        internal static unsafe global::UGC.UGLayerCollection* UGC_UGLayersGetLayerCollection(global::UGC.UGLayers* p0) { return default; }
        internal static unsafe int UGC_UGLayerCollectionRemove(global::UGC.UGLayerCollection* p0, global::UGC.UGLayer* p1, int p2) { return default; }
        internal static unsafe int UGC_UGLayerCollectionGetCount(global::UGC.UGLayerCollection* p0) { return default; }
        internal static unsafe void UGC_UGLayerCollectionInsert(global::UGC.UGLayerCollection* p0, int p1, global::UGC.UGLayer* p2) { }
        internal static unsafe void UGC_UGLayerCollectionAdd(global::UGC.UGLayerCollection* p0, global::UGC.UGLayer* p1, int p2) { }
        internal static unsafe void UGC_LayersSetMapClassHandleAndEventRecord(global::UGC.UGLayers* p0, int p1, long p2) { }
        internal static unsafe void UGC_LayersSetMapClassHandleAndDrawnEventRecord(global::UGC.UGLayers* p0, int p1, long p2) { }
        internal static unsafe int UGC_UGLayersGetCount(global::UGC.UGLayers* p0) { return default; }
        internal static unsafe void UGC_UGLayersRemoveWithoutDestroyObject(global::UGC.UGLayers* p0, int p1, int p2, int p3) { }
        internal static unsafe void UGC_UGLayersRemove(global::UGC.UGLayers* p0, global::UGC.UGLayer* p1) { }
        internal static unsafe void UGC_UGLayersClear(global::UGC.UGLayers* p0) { }
        internal static unsafe int UGC_LayersGetExtensionTypeWhenCreateLayer(global::UGC.UGLayers* p0) { return default; }
        internal static unsafe void UGC_LayersSetExtensionTypeWhenCreateLayer(global::UGC.UGLayers* p0, int p1) { }
    }
}
