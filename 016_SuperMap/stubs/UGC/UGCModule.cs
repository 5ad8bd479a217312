// Stand-in for the native engine core's UGC.UGCModule (part 016): plain, no native engine behind it.
// A map's native layer list holds the layers it is given, keyed by the list's address, so that its count and order can be read back.
using System;
using System.Collections.Generic;

namespace UGC
{
    internal unsafe struct UGCModule
    {
        private static readonly Dictionary<IntPtr, List<IntPtr>> s_layers = new Dictionary<IntPtr, List<IntPtr>>();

        private static List<IntPtr> LayersOf(global::UGC.UGLayers* layers)
        {
            List<IntPtr> list;
            if (!s_layers.TryGetValue((IntPtr)layers, out list))
            {
                list = new List<IntPtr>();
                s_layers[(IntPtr)layers] = list;
            }
            return list;
        }

        // The map whose layer list holds the layer (a map's layer list is keyed by the map's address), zero when none holds it.
        internal static IntPtr MapOf(global::UGC.UGLayer* layer)
        {
            foreach (KeyValuePair<IntPtr, List<IntPtr>> pair in s_layers)
            {
                if (pair.Value.Contains((IntPtr)layer)) { return pair.Key; }
            }
            return IntPtr.Zero;
        }

        internal static unsafe int UGC_UGLayersMoveTo(global::UGC.UGLayers* p0, int p1, int p2)
        {
            List<IntPtr> list = LayersOf(p0);
            if (p1 < 0 || p1 >= list.Count || p2 < 0 || p2 >= list.Count)
            {
                return 0;
            }
            IntPtr layer = list[p1];
            list.RemoveAt(p1);
            list.Insert(p2, layer);
            return 1;
        }
        internal static unsafe void UGC_UGLayersInsert(global::UGC.UGLayers* p0, int p1, global::UGC.UGLayer* p2)
        {
            List<IntPtr> list = LayersOf(p0);
            list.Insert(Math.Min(Math.Max(p1, 0), list.Count), (IntPtr)p2);
        }
        internal static unsafe void UGC_MapSetEditMultiLayers(global::UGC.UGLayers* p0, byte p1) { }
        internal static unsafe int UGC_MapGetEditMultiLayers(global::UGC.UGLayers* p0) { return default; }
        // The top level of a map's layers is its layer list itself.
        internal static unsafe global::UGC.UGLayerCollection* UGC_UGLayersGetLayerCollection(global::UGC.UGLayers* p0) { return (global::UGC.UGLayerCollection*)p0; }
        internal static unsafe int UGC_UGLayerCollectionRemove(global::UGC.UGLayerCollection* p0, global::UGC.UGLayer* p1, int p2) { return LayersOf((global::UGC.UGLayers*)p0).Remove((IntPtr)p1) ? 1 : 0; }
        internal static unsafe int UGC_UGLayerCollectionGetCount(global::UGC.UGLayerCollection* p0) { return LayersOf((global::UGC.UGLayers*)p0).Count; }
        internal static unsafe void UGC_UGLayerCollectionInsert(global::UGC.UGLayerCollection* p0, int p1, global::UGC.UGLayer* p2) { UGC_UGLayersInsert((global::UGC.UGLayers*)p0, p1, p2); }
        internal static unsafe void UGC_UGLayerCollectionAdd(global::UGC.UGLayerCollection* p0, global::UGC.UGLayer* p1, int p2) { LayersOf((global::UGC.UGLayers*)p0).Add((IntPtr)p1); }
        internal static unsafe void UGC_LayersSetMapClassHandleAndEventRecord(global::UGC.UGLayers* p0, int p1, long p2) { }
        internal static unsafe void UGC_LayersSetMapClassHandleAndDrawnEventRecord(global::UGC.UGLayers* p0, int p1, long p2) { }
        internal static unsafe int UGC_UGLayersGetCount(global::UGC.UGLayers* p0) { return LayersOf(p0).Count; }
        internal static unsafe void UGC_UGLayersRemoveWithoutDestroyObject(global::UGC.UGLayers* p0, int p1, int p2, int p3)
        {
            List<IntPtr> list = LayersOf(p0);
            if (p1 >= 0 && p2 >= 0 && p1 + p2 <= list.Count)
            {
                list.RemoveRange(p1, p2);
            }
        }
        internal static unsafe void UGC_UGLayersRemove(global::UGC.UGLayers* p0, global::UGC.UGLayer* p1) { LayersOf(p0).Remove((IntPtr)p1); }
        internal static unsafe void UGC_UGLayersClear(global::UGC.UGLayers* p0) { LayersOf(p0).Clear(); }
        internal static unsafe int UGC_LayersGetExtensionTypeWhenCreateLayer(global::UGC.UGLayers* p0) { return default; }
        internal static unsafe void UGC_LayersSetExtensionTypeWhenCreateLayer(global::UGC.UGLayers* p0, int p1) { }
    }
}
