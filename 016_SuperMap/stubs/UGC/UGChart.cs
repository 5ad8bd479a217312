// Stand-in for the native engine core's UGC.UGChart (part 016): plain, no native engine behind it.
using System;

namespace UGC
{
    internal unsafe struct UGChart
    {
        // The native layers' visibility and editability, kept per layer: a layer is visible and not editable when added.
        private static readonly global::System.Collections.Generic.HashSet<IntPtr> s_hidden = new global::System.Collections.Generic.HashSet<IntPtr>();
        private static readonly global::System.Collections.Generic.HashSet<IntPtr> s_editable = new global::System.Collections.Generic.HashSet<IntPtr>();
        internal static unsafe int IsLayerEditableLocked(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerLockEditable(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int GetLayerSubType(global::UGC.UGLayer* p0) { return default; }
        // Selectability, kept per layer: a layer is selectable when added.
        private static readonly global::System.Collections.Generic.HashSet<IntPtr> s_unselectable = new global::System.Collections.Generic.HashSet<IntPtr>();
        internal static unsafe int IsLayerSelectable(global::UGC.UGLayer* p0) { return s_unselectable.Contains((IntPtr)p0) ? 0 : 1; }
        internal static unsafe int GetLayerSnapable(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerSnapable(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsLayer3DSymbolScalable(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayer3DSymbolScalable(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe double GetLayer3DSymbolScale(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayer3DSymbolScale(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int IsLayerVisible(global::UGC.UGLayer* p0) { return s_hidden.Contains((IntPtr)p0) ? 0 : 1; }
        internal static unsafe int IsLayerEnableAntialiasDisplay(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerEnableAntialiasDisplay(global::UGC.UGLayer* p0, byte p1) { }
        // The native layers' visible scales, kept per layer: 0 (no limit) until set.
        private static readonly global::System.Collections.Generic.Dictionary<IntPtr, double> s_maxScales = new global::System.Collections.Generic.Dictionary<IntPtr, double>();
        private static readonly global::System.Collections.Generic.Dictionary<IntPtr, double> s_minScales = new global::System.Collections.Generic.Dictionary<IntPtr, double>();
        internal static unsafe double GetMaxVisibleScale(global::UGC.UGLayer* p0) { double scale; return s_maxScales.TryGetValue((IntPtr)p0, out scale) ? scale : 0; }
        internal static unsafe void SetMaxVisibleScale(global::UGC.UGLayer* p0, double p1) { s_maxScales[(IntPtr)p0] = p1; }
        internal static unsafe double GetMinVisibleScale(global::UGC.UGLayer* p0) { double scale; return s_minScales.TryGetValue((IntPtr)p0, out scale) ? scale : 0; }
        internal static unsafe void SetMinVisibleScale(global::UGC.UGLayer* p0, double p1) { s_minScales[(IntPtr)p0] = p1; }
        internal static unsafe double GetLayerMinVisibleGeometrySize(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetMinVisibleGeometrySize(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int IsCompleteLineSymbolDisplayed(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLineSymbolCompleteDisplayed(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsClipRegionEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetClipRegionEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsLayerEditable(global::UGC.UGLayer* p0) { return s_editable.Contains((IntPtr)p0) ? 1 : 0; }
        internal static unsafe void SetLayerEditable(global::UGC.UGLayers* p0, global::UGC.UGLayer* p1, byte p2) { if (p2 != 0) { s_editable.Add((IntPtr)p1); } else { s_editable.Remove((IntPtr)p1); } }
        internal static unsafe int IsLayerRepresentationEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerRepresentationEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsCrossroadOptimized(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetCrossroadOptimized(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe global::UGC.UGGraphics.BrushOrgMode GetLayerFillmarkearOrgMode(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerFillmarkearOrgMode(global::UGC.UGLayer* p0, global::UGC.UGGraphics.BrushOrgMode p1) { }
        internal static unsafe int IsOverlapDisplayed(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetOverlapDisplayed(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsSwipeEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetSwipeEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int GetLayerTemporalFilterEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetLayerTemporalFilterEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsDeduplicateEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetDeduplicateEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe double GetDeduplicateTolerance(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetDeduplicateTolerance(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int GetDeduplicateThreshold(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetDeduplicateThreshold(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int IsOverlapObjectEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetOverlapObjectEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe double GetOverlapObjectThreshold(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetOverlapObjectThreshold(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int GetOverlapObjectPixel(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetOverlapObjectPixel(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int IsFullLabelEnabled(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void SetFullLabelEnabled(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int IsVisibleScale(global::UGC.UGLayer* p0, double p1, char* p2, int p3) { return default; }
        internal static unsafe int SetLayerControlLayer(global::UGC.UGLayer* p0, global::UGC.UGLayer* p1) { return default; }
        internal static unsafe int SetLayerControlLayer(global::UGC.UGLayer* p0, void* p1) { return default; }
        internal static unsafe int GetLayerGridFunctionType(global::UGC.UGLayer* p0, int p1) { return default; }
        internal static unsafe void RemoveLayerGridFunction(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int GetLayerGridFunctionCount(global::UGC.UGLayer* p0) { return default; }
        // Showing or hiding a layer modifies the map that holds it.
        internal static unsafe void SetLayerVisible(global::UGC.UGLayer* p0, byte p1) { if (p1 == 0) { s_hidden.Add((IntPtr)p0); } else { s_hidden.Remove((IntPtr)p0); } Module1.bqww((global::UGC.UGMap*)UGCModule.MapOf(p0), 1); }
        internal static unsafe void SetLayerSelectable(global::UGC.UGLayer* p0, byte p1) { if (p1 == 0) { s_unselectable.Add((IntPtr)p0); } else { s_unselectable.Remove((IntPtr)p0); } }
    }
}
