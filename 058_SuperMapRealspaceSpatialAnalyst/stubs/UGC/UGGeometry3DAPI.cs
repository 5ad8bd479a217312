// Stand-in for the native engine core's UGC.UGGeometry3DAPI (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal unsafe class UGGeometry3DAPI
    {
        internal static readonly UGGeometry3DAPI Instance = new UGGeometry3DAPI();
        internal unsafe int SetSkylineColor(void* p0, uint p1) { return default; }
        internal unsafe int SetSkylineDirection(void* p0, double p1) { return default; }
        internal unsafe int SetSkylinePitch(void* p0, double p1) { return default; }
        internal unsafe int SetShadowQueryBaseUtcOffset(void* p0, int p1) { return default; }
        internal unsafe int SetShadowKeyTimeInterval(int p0, int p1) { return default; }
        internal unsafe int CheckConnectivity(void* p0, byte p1) { return default; }
        internal unsafe int CheckTriangles(void* p0, byte p1) { return default; }
        internal unsafe int GetProfileExtendHeight(void* p0) { return default; }
        internal unsafe int GetShadowKeyTimeInterval(int p0) { return default; }
        internal unsafe int GetShadowQueryBaseUtcOffset(void* p0) { return default; }
        internal unsafe int GetShadowQueryColorDictTable(void* p0) { return default; }
        internal unsafe short GetShadowQueryFilterInViewport(void* p0) { return default; }
        internal unsafe int GetShadowQueryKeyTimes(void* p0) { return default; }
        internal unsafe int GetShadowQuerySpacing(void* p0) { return default; }
        internal unsafe short GetSightlineFilterInViewport(void* p0) { return default; }
        internal unsafe uint GetSkylineColor(void* p0) { return default; }
        internal unsafe int GetSkylineDirection(void* p0) { return default; }
        internal unsafe int GetSkylineDisPlayMode(void* p0) { return default; }
        internal unsafe short GetSkylineFilterInViewport(void* p0) { return default; }
        internal unsafe int GetSkylineLimitBodyCount(void* p0) { return default; }
        internal unsafe int GetSkylineLookAround(void* p0) { return default; }
        internal unsafe int GetSkylinePitch(void* p0) { return default; }
        internal unsafe int GetSkylineQuality(void* p0) { return default; }
        internal unsafe int GetSkylineRadius(void* p0) { return default; }
        internal unsafe int RemoveAllSkylineLimitBodies(void* p0) { return default; }
        internal unsafe int SetProfileExtendHeight(void* p0, double p1) { return default; }
        internal unsafe int SetShadowQueryColorDictTable(void* p0, void* p1) { return default; }
        internal unsafe int SetShadowQueryFilterInViewport(void* p0, short p1) { return default; }
        internal unsafe int SetShadowQueryPolygonOrRegion(void* p0, void* p1) { return default; }
        internal unsafe int SetShadowQuerySpacing(void* p0, double p1) { return default; }
        internal unsafe int SetSkylineDisPlayMode(void* p0, global::UGC.UGSkyline.DisplayMode p1) { return default; }
        internal unsafe int SetSkylineFilterInViewport(void* p0, short p1) { return default; }
        internal unsafe int SetSkylineLimitBody(void* p0, int p1, void* p2) { return default; }
        internal unsafe int SetSkylineLookAround(void* p0, byte p1) { return default; }
        internal unsafe int SetSkylineQuality(void* p0, global::UGC.UGRenderObject.AnalysisQuality p1) { return default; }
        internal unsafe int SetSkylineRadius(void* p0, float p1) { return default; }
        internal unsafe int SetSkylineViewerVisible(void* p0, byte p1) { return default; }
    }
}
