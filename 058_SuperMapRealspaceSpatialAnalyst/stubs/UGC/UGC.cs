// Stand-in for the native engine core's UGC functions (part 058): plain, each call gives the empty or failed answer.
using System;

internal static unsafe partial class UGC
{
    internal static unsafe int OgdcColorDictTable_assign(void* p0, int p1) { return default; }
    internal static unsafe int UGC_delete(void* p0) { return default; }
    internal static unsafe int UGC_setNeedRaiseTerrainMatchEvent(int p0, int p1) { return default; }
    internal static unsafe global::UGC.UGGeometry* UGCollisionAnalysis_convert2Geometry(void* p0) { return default; }
    internal static unsafe int UGCollisionAnalysis_getDirection(void* p0) { return default; }
    internal static unsafe int UGCollisionAnalysis_getOpacity(void* p0) { return default; }
    internal static unsafe int UGCollisionAnalysis_getPitch(void* p0) { return default; }
    internal static unsafe int UGCollisionAnalysis_setDirection(void* p0, double p1) { return default; }
    internal static unsafe int UGCollisionAnalysis_setModel(void* p0, void* p1) { return default; }
    internal static unsafe int UGCollisionAnalysis_setOpacity(void* p0, double p1) { return default; }
    internal static unsafe int UGCollisionAnalysis_setPitch(void* p0, double p1) { return default; }
    internal static unsafe int UGContourMap_getClrDictTable(void* p0) { return default; }
    internal static unsafe int UGContourMap_getDisplayStyle(void* p0) { return default; }
    internal static unsafe int UGContourMap_getInterval(void* p0) { return default; }
    internal static unsafe uint* UGContourMap_getLineClr(void* p0) { return (uint*)NativeZero.Block; }
    internal static unsafe int UGContourMap_getMaxVisibleAltitude(void* p0) { return default; }
    internal static unsafe int UGContourMap_getMinVisibleAltitude(void* p0) { return default; }
    internal static unsafe int UGContourMap_getOpacity(void* p0) { return default; }
    internal static unsafe int UGContourMap_isLineVisible(void* p0) { return default; }
    internal static unsafe int UGContourMap_setClrDictTable(void* p0, void* p1) { return default; }
    internal static unsafe int UGContourMap_setDisplayStyle(void* p0, global::UGC.UGContourMap.DisplayMode p1) { return default; }
    internal static unsafe int UGContourMap_setInterval(void* p0, double p1) { return default; }
    internal static unsafe int UGContourMap_setLineVisible(void* p0, byte p1) { return default; }
    internal static unsafe int UGContourMap_setMaxVisibleAltitude(void* p0, double p1) { return default; }
    internal static unsafe int UGContourMap_setMinVisibleAltitude(void* p0, double p1) { return default; }
    internal static unsafe int UGContourMap_setOpacity(void* p0, double p1) { return default; }
    internal static unsafe int UGContourMap_setRegion(void* p0, void* p1) { return default; }
    internal static unsafe int UGDamBreakAnalysis_getAltitude(void* p0) { return default; }
    internal static unsafe int UGDamBreakAnalysis_getPolygonConstantOffset(void* p0) { return default; }
    internal static unsafe int UGDamBreakAnalysis_getPolygonSlopeScaleOffset(void* p0) { return default; }
    internal static unsafe int UGDamBreakAnalysis_getPrecision(void* p0) { return default; }
    internal static unsafe int UGDamBreakAnalysis_setAltitude(void* p0, double p1) { return default; }
    internal static unsafe int UGDamBreakAnalysis_setPolygonConstantOffset(void* p0, float p1) { return default; }
    internal static unsafe int UGDamBreakAnalysis_setPolygonSlopeScaleOffset(void* p0, float p1) { return default; }
    internal static unsafe int UGDamBreakAnalysis_setPrecision(void* p0, global::UGC.UGRenderObject.AnalysisQuality p1) { return default; }
    internal static unsafe int UGDamBreakAnalysis_setRegion(void* p0, void* p1) { return default; }
    internal static unsafe int UGGridOptionsIDW_getPower(void* p0) { return default; }
    internal static unsafe int UGGridOptionsIDW_setAlgorithmType(void* p0, global::UGC.UGGridOptions.InterpolationMethods p1) { return default; }
    internal static unsafe int UGGridOptionsIDW_setPower(void* p0, int p1) { return default; }
    internal static unsafe int UGGridOptions_destroy(void* p0) { return default; }
    internal static unsafe int UGGridOptions_getCellSize(void* p0) { return default; }
    internal static unsafe int UGGridOptions_getInterpolationMaxPointCount(void* p0) { return default; }
    internal static unsafe int UGGridOptions_getNodeMaxPointCount(void* p0) { return default; }
    internal static unsafe int UGGridOptions_setCellSize(void* p0, double p1) { return default; }
    internal static unsafe int UGGridOptions_setInterpolationMaxPointCount(void* p0, int p1) { return default; }
    internal static unsafe int UGGridOptions_setNodeMaxPointCount(void* p0, int p1) { return default; }
}
