// Stand-in for the native engine core's Module1 (part 008): plain, no native engine behind it.
using System;

internal unsafe partial class Module1
{
    internal static void delete(void* p0, void* p1) { }
    // The options block of the stand-in is freed here (the engine's delete would free the native one).
    internal static void delete(global::GeoCore.UGGridOptions* p0) { global::System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)p0); }
    internal static byte** agwl(global::CppStandardLib.BinHazel p0, global::CppStandardLib.BinHazel p1, byte** p2, global::CppStandardLib.BytePointerAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static double avxd(global::GeoCore.UGGridOptions* p0) { return p0->Resolution; }
    internal static double awaj(global::GeoCore.UGSchematicHierarchical* p0) { return default; }
    internal static double awal(global::GeoCore.UGSchematicHierarchical* p0) { return default; }
    internal static double awcq(global::GeoCore.UGSchematicOrthogonal* p0) { return default; }
    internal static double GetBreakRadio(global::GeoCore.UGSchematicCompactTree* p0) { return default; }
    internal static double GetKappa(global::GeoCore.UGMultiCriteriaEvaluationCA* p0) { return default; }
    internal static double GetLevelSpacing(global::GeoCore.UGSchematicCompactTree* p0) { return default; }
    internal static double GetNodeSpacing(global::GeoCore.UGSchematicCompactTree* p0) { return default; }
    internal static global::CppStandardLib.ConnectNodeStorage* aqjc(global::CppStandardLib.ConnectNodeList* p0, void* p1, void* p2) { return default; }
    internal static global::GeoCore.RasterCollectionErrorInfo* ahar(global::CppStandardLib.NodeHazel p0, global::CppStandardLib.NodeHazel p1, global::GeoCore.RasterCollectionErrorInfo* p2, global::CppStandardLib.RasterCollectionErrorBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.RasterCollectionErrorInfo* ahat(global::GeoCore.RasterCollectionErrorInfo* p0, global::GeoCore.RasterCollectionErrorInfo* p1, global::GeoCore.RasterCollectionErrorInfo* p2, global::CppStandardLib.RasterCollectionErrorBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGBandInfo* agxj(global::CppStandardLib.NodePine p0, global::CppStandardLib.NodePine p1, global::GeoCore.UGBandInfo* p2, global::CppStandardLib.UGBandBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGBandInfo* agxl(global::GeoCore.UGBandInfo* p0, global::GeoCore.UGBandInfo* p1, global::GeoCore.UGBandInfo* p2, global::CppStandardLib.UGBandBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGBulkAddInfo* agyn(global::CppStandardLib.NodeQuince p0, global::CppStandardLib.NodeQuince p1, global::GeoCore.UGBulkAddInfo* p2, global::CppStandardLib.BulkAddAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGBulkAddInfo* agyp(global::GeoCore.UGBulkAddInfo* p0, global::GeoCore.UGBulkAddInfo* p1, global::GeoCore.UGBulkAddInfo* p2, global::CppStandardLib.BulkAddAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDataset** agwx(global::CppStandardLib.NodeWillow p0, global::CppStandardLib.NodeWillow p1, global::GeoCore.UGDataset** p2, global::CppStandardLib.DatasetAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDatasetInfo* agxb(global::CppStandardLib.NodeYew p0, global::CppStandardLib.NodeYew p1, global::GeoCore.UGDatasetInfo* p2, global::CppStandardLib.DatasetInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDatasetInfo* agxd(global::GeoCore.UGDatasetInfo* p0, global::GeoCore.UGDatasetInfo* p1, global::GeoCore.UGDatasetInfo* p2, global::CppStandardLib.DatasetInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDatasetVector** agzl(global::CppStandardLib.SlotAlder p0, global::CppStandardLib.SlotAlder p1, global::GeoCore.UGDatasetVector** p2, global::CppStandardLib.DatasetVectorBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDataSource** agzp(global::CppStandardLib.NodeTeak p0, global::CppStandardLib.NodeTeak p1, global::GeoCore.UGDataSource** p2, global::CppStandardLib.DataSourceBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDBRTreeNodeItem* agzd(global::CppStandardLib.NodeRowan p0, global::CppStandardLib.NodeRowan p1, global::GeoCore.UGDBRTreeNodeItem* p2, global::CppStandardLib.TreeNodeBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDBRTreeNodeItem* agzf(global::GeoCore.UGDBRTreeNodeItem* p0, global::GeoCore.UGDBRTreeNodeItem* p1, global::GeoCore.UGDBRTreeNodeItem* p2, global::CppStandardLib.TreeNodeBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDDRMasterBase** ahbl(global::CppStandardLib.NodeSpruce p0, global::CppStandardLib.NodeSpruce p1, global::GeoCore.UGDDRMasterBase** p2, global::CppStandardLib.DDRMasterBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGDynSegInfo** agwt(global::CppStandardLib.SlotGorse p0, global::CppStandardLib.SlotGorse p1, global::GeoCore.UGDynSegInfo** p2, global::CppStandardLib.DynSegInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGFeature** agyf(global::CppStandardLib.SlotIris p0, global::CppStandardLib.SlotIris p1, global::GeoCore.UGFeature** p2, global::CppStandardLib.FeatureAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGGeometry** agxy(global::CppStandardLib.SlotNutmeg p0, global::CppStandardLib.SlotNutmeg p1, global::GeoCore.UGGeometry** p2, global::CppStandardLib.GeometryAllocator2* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGImgBlocksManager* ahaj(global::CppStandardLib.SlotQuince p0, global::CppStandardLib.SlotQuince p1, global::GeoCore.UGImgBlocksManager* p2, global::CppStandardLib.ImgBlocksBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGImgBlocksManager* ahal(global::GeoCore.UGImgBlocksManager* p0, global::GeoCore.UGImgBlocksManager* p1, global::GeoCore.UGImgBlocksManager* p2, global::CppStandardLib.ImgBlocksBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGLogItem* agyz(global::CppStandardLib.TagBirch p0, global::CppStandardLib.TagBirch p1, global::GeoCore.UGLogItem* p2, global::CppStandardLib.LogItemAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGLogItem* agzb(global::GeoCore.UGLogItem* p0, global::GeoCore.UGLogItem* p1, global::GeoCore.UGLogItem* p2, global::CppStandardLib.LogItemAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGMaybeItem* agzh(global::CppStandardLib.TagElm p0, global::CppStandardLib.TagElm p1, global::GeoCore.UGMaybeItem* p2, global::CppStandardLib.MaybeBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGMaybeItem* agzj(global::GeoCore.UGMaybeItem* p0, global::GeoCore.UGMaybeItem* p1, global::GeoCore.UGMaybeItem* p2, global::CppStandardLib.MaybeBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGModifyFieldInfo** agyc(global::CppStandardLib.TagGorse p0, global::CppStandardLib.TagGorse p1, global::GeoCore.UGModifyFieldInfo** p2, global::CppStandardLib.FieldInfoPtrAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGModifyInfo** agyj(global::CppStandardLib.TagHazel p0, global::CppStandardLib.TagHazel p1, global::GeoCore.UGModifyInfo** p2, global::CppStandardLib.ModifyInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGNetCDFDim* agxn(global::CppStandardLib.TagIris p0, global::CppStandardLib.TagIris p1, global::GeoCore.UGNetCDFDim* p2, global::CppStandardLib.DimAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGNetCDFDim* agxo(global::GeoCore.UGNetCDFDim* p0, global::GeoCore.UGNetCDFDim* p1, global::GeoCore.UGNetCDFDim* p2, global::CppStandardLib.DimAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGOORMasterBase** agwp(global::CppStandardLib.TagMaple p0, global::CppStandardLib.TagMaple p1, global::GeoCore.UGOORMasterBase** p2, global::CppStandardLib.MasterBaseAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGOpenedImagePlugin** ahan(global::CppStandardLib.TagNutmeg p0, global::CppStandardLib.TagNutmeg p1, global::GeoCore.UGOpenedImagePlugin** p2, global::CppStandardLib.OpenedImagePluginBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPalette.UGPaletteEntry* ahab(global::CppStandardLib.TagOak p0, global::CppStandardLib.TagOak p1, global::GeoCore.UGPalette.UGPaletteEntry* p2, global::CppStandardLib.PaletteEntryBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPalette.UGPaletteEntry* ahad(global::GeoCore.UGPalette.UGPaletteEntry* p0, global::GeoCore.UGPalette.UGPaletteEntry* p1, global::GeoCore.UGPalette.UGPaletteEntry* p2, global::CppStandardLib.PaletteEntryBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* aluu(global::CppStandardLib.TagPine p0, global::CppStandardLib.TagPine p1, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* p2, global::CppStandardLib.EigenValueAllocatorBase* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* aluw(global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* p0, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* p1, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* p2, global::CppStandardLib.EigenValueAllocatorBase* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* aluy(global::CppStandardLib.TagQuince p0, global::CppStandardLib.TagQuince p1, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* p2, global::CppStandardLib.InfoAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* alva(global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* p0, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* p1, global::GeoCore.UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* p2, global::CppStandardLib.InfoAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGRecordset** agzt(global::CppStandardLib.TagTeak p0, global::CppStandardLib.TagTeak p1, global::GeoCore.UGRecordset** p2, global::CppStandardLib.RecordsetBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGRelRule* ahbh(global::CppStandardLib.TagWillow p0, global::CppStandardLib.TagWillow p1, global::GeoCore.UGRelRule* p2, global::CppStandardLib.RelRuleBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGRelRule* ahbj(global::GeoCore.UGRelRule* p0, global::GeoCore.UGRelRule* p1, global::GeoCore.UGRelRule* p2, global::CppStandardLib.RelRuleBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.ScheElement* amnf(global::CppStandardLib.TagYew p0, global::CppStandardLib.TagYew p1, global::GeoCore.UGSchematicBase.ScheElement* p2, global::CppStandardLib.ScheElementAllocator2* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.ScheElement* amnh(global::GeoCore.UGSchematicBase.ScheElement* p0, global::GeoCore.UGSchematicBase.ScheElement* p1, global::GeoCore.UGSchematicBase.ScheElement* p2, global::CppStandardLib.ScheElementAllocator2* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetEdge* amnn(global::CppStandardLib.TagAspen p0, global::CppStandardLib.TagAspen p1, global::GeoCore.UGSchematicBase.UGNetEdge* p2, global::CppStandardLib.EdgeTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetEdge* amnp(global::GeoCore.UGSchematicBase.UGNetEdge* p0, global::GeoCore.UGSchematicBase.UGNetEdge* p1, global::GeoCore.UGSchematicBase.UGNetEdge* p2, global::CppStandardLib.EdgeTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetEdgeID* amnj(global::CppStandardLib.LaneAlder p0, global::CppStandardLib.LaneAlder p1, global::GeoCore.UGSchematicBase.UGNetEdgeID* p2, global::CppStandardLib.EdgeIdTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetEdgeID* amnl(global::GeoCore.UGSchematicBase.UGNetEdgeID* p0, global::GeoCore.UGSchematicBase.UGNetEdgeID* p1, global::GeoCore.UGSchematicBase.UGNetEdgeID* p2, global::CppStandardLib.EdgeIdTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetNode* amnr(global::CppStandardLib.LaneBirch p0, global::CppStandardLib.LaneBirch p1, global::GeoCore.UGSchematicBase.UGNetNode* p2, global::CppStandardLib.NodeTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicBase.UGNetNode* amnt(global::GeoCore.UGSchematicBase.UGNetNode* p0, global::GeoCore.UGSchematicBase.UGNetNode* p1, global::GeoCore.UGSchematicBase.UGNetNode* p2, global::CppStandardLib.NodeTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicCompactTree._Polygon** amod(global::CppStandardLib.LaneDogwood p0, global::CppStandardLib.LaneDogwood p1, global::GeoCore.UGSchematicCompactTree._Polygon** p2, global::CppStandardLib.PolygonAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicCompactTree._Polyline** amnz(global::CppStandardLib.LaneElm p0, global::CppStandardLib.LaneElm p1, global::GeoCore.UGSchematicCompactTree._Polyline** p2, global::CppStandardLib.PolylineAllocator* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSchematicCompactTree.UGCTConnectNode** amnv(global::CppStandardLib.LaneCedar p0, global::CppStandardLib.LaneCedar p1, global::GeoCore.UGSchematicCompactTree.UGCTConnectNode** p2, global::CppStandardLib.ConnectNodeTraits* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGSolarRadiationParameter* ConstructSolarRadiationParameter(global::GeoCore.UGSolarRadiationParameter* p0) { return default; }
    internal static global::GeoCore.UGTimeCondition* agxq(global::CppStandardLib.LaneRowan p0, global::CppStandardLib.LaneRowan p1, global::GeoCore.UGTimeCondition* p2, global::CppStandardLib.TimeConditionAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGTimeCondition* agxs(global::GeoCore.UGTimeCondition* p0, global::GeoCore.UGTimeCondition* p1, global::GeoCore.UGTimeCondition* p2, global::CppStandardLib.TimeConditionAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGTopoDTPricision* ahav(global::CppStandardLib.LaneSpruce p0, global::CppStandardLib.LaneSpruce p1, global::GeoCore.UGTopoDTPricision* p2, global::CppStandardLib.TopoDTPricisionBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGTopoDTPricision* ahax(global::GeoCore.UGTopoDTPricision* p0, global::GeoCore.UGTopoDTPricision* p1, global::GeoCore.UGTopoDTPricision* p2, global::CppStandardLib.TopoDTPricisionBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGTopoRule* ahaz(global::CppStandardLib.LaneTeak p0, global::CppStandardLib.LaneTeak p1, global::GeoCore.UGTopoRule* p2, global::CppStandardLib.TopoRuleBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.UGTopoRule* ahbb(global::GeoCore.UGTopoRule* p0, global::GeoCore.UGTopoRule* p1, global::GeoCore.UGTopoRule* p2, global::CppStandardLib.TopoRuleBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.ValidDataHistory* agzx(global::CppStandardLib.LaneWillow p0, global::CppStandardLib.LaneWillow p1, global::GeoCore.ValidDataHistory* p2, global::CppStandardLib.HistoryBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::GeoCore.ValidDataHistory* agzz(global::GeoCore.ValidDataHistory* p0, global::GeoCore.ValidDataHistory* p1, global::GeoCore.ValidDataHistory* p2, global::CppStandardLib.HistoryBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.Block32Item002** agyv(global::CppStandardLib.CellAlder p0, global::CppStandardLib.CellAlder p1, global::NativeInterop.Block32Item002** p2, global::CppStandardLib.MrBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcBandInfo* agxf(global::CppStandardLib.CellFir p0, global::CppStandardLib.CellFir p1, global::NativeInterop.OgdcBandInfo* p2, global::CppStandardLib.BandInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcBandInfo* agxh(global::NativeInterop.OgdcBandInfo* p0, global::NativeInterop.OgdcBandInfo* p1, global::NativeInterop.OgdcBandInfo* p2, global::CppStandardLib.BandInfoAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcDatasetVector** ahbd(global::CppStandardLib.CellGorse p0, global::CppStandardLib.CellGorse p1, global::NativeInterop.OgdcDatasetVector** p2, global::CppStandardLib.VectorDatasetBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcFeature.OgdcFieldDefine* agwj(global::NativeInterop.OgdcFeature.OgdcFieldDefine* p0, global::NativeInterop.OgdcFeature.OgdcFieldDefine* p1, global::NativeInterop.OgdcFeature.OgdcFieldDefine* p2, global::CppStandardLib.FieldDefineAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcRasterBlock** ahaf(global::CppStandardLib.CellSpruce p0, global::CppStandardLib.CellSpruce p1, global::NativeInterop.OgdcRasterBlock** p2, global::CppStandardLib.RasterBlockBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcRect2D* agyr(global::CppStandardLib.CellTeak p0, global::CppStandardLib.CellTeak p1, global::NativeInterop.OgdcRect2D* p2, global::CppStandardLib.Rect2DAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static global::NativeInterop.OgdcRect2D* agyt(global::NativeInterop.OgdcRect2D* p0, global::NativeInterop.OgdcRect2D* p1, global::NativeInterop.OgdcRect2D* p2, global::CppStandardLib.Rect2DAllocatorRebind* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static int avvt(global::GeoCore.UGSchematicBase* p0) { return default; }
    internal static int awad(global::GeoCore.UGGridHistogram* p0) { return default; }
    internal static int awai(global::GeoCore.UGSchematicHierarchical* p0) { return default; }
    internal static int awap(global::GeoCore.UGGridOptions* p0) { return p0->Power; }
    internal static int awbg(global::GeoCore.UGGridOptions* p0) { return p0->MaxPointCountInNode; }
    internal static int awbi(global::GeoCore.UGGridOptions* p0) { return p0->MaxPointCountForInterpolation; }
    internal static int GetLayoutDirection(global::GeoCore.UGSchematicBase* p0) { return default; }
    internal static void* @new(ulong p0) { return null; }
    internal static long pqn;
    internal static long prd;
    internal static long qnr;
    internal static long vch;
    internal static long* agxu(global::CppStandardLib.LaneAspen p0, global::CppStandardLib.LaneAspen p1, long* p2, global::CppStandardLib.LongBuffer* p3, global::CppStandardLib._Nonscalar_ptr_iterator_tag p4) { return default; }
    internal static void adtn(global::CppStandardLib.NativeReleaser* p0) { }
    internal static void aezk(global::CppStandardLib.NodeBaseCursor* p0) { }
    internal static void aezm(global::CppStandardLib.RangeNodeCursor* p0) { }
    internal static void aezo(global::CppStandardLib.NodeSetCursor* p0) { }
    internal static void aezq(global::CppStandardLib.UniqueNodeCursor* p0) { }
    internal static void aezs(global::CppStandardLib.LinkNodeCursor* p0) { }
    internal static void aezu(global::CppStandardLib.EntryNodeCursor* p0) { }
    internal static void aezw(global::CppStandardLib.KeyNodeCursor* p0) { }
    internal static void aezy(global::CppStandardLib.MapHeadCursor* p0) { }
    internal static void afaa(global::CppStandardLib.ItemNodeCursor* p0) { }
    internal static void afac(global::CppStandardLib.GroupNodeCursor* p0) { }
    internal static void afae(global::CppStandardLib.SlotNodeCursor* p0) { }
    internal static void afag(global::CppStandardLib.TagNodeCursor* p0) { }
    internal static void afai(global::CppStandardLib.ListNodeCursor* p0) { }
    internal static void afar(global::CppStandardLib.FeatureBlockBase* p0) { }
    internal static void afdi(global::CppStandardLib.ContainerCore* p0, global::CppStandardLib.ContainerCore* p1) { }
    internal static void afdp(global::CppStandardLib.ListHandle* p0, global::CppStandardLib.ListHandle* p1) { }
    internal static void alwb(double* p0, double* p1, double* p2, long p3, long p4) { }
    internal static void amak(global::CppStandardLib.NativeBlock32* p0) { }
    internal static void amay(global::CppStandardLib.NativeBlock34* p0) { }
    internal static void ambm(global::CppStandardLib.NativeBlock33* p0) { }
    internal static void amca(global::CppStandardLib.NativeBlock35* p0) { }
    internal static void amch(global::CppStandardLib.NodeBaseStorage* p0, global::CppStandardLib.NodeBaseStorage* p1) { }
    internal static void amcu(global::CppStandardLib.NativeBlock36* p0) { }
    internal static void amdi(global::CppStandardLib.NativeBlock38* p0) { }
    internal static void amdw(global::CppStandardLib.NativeBlock37* p0) { }
    internal static void amjl(global::CppStandardLib.PointerHolderCursor* p0) { }
    internal static void apxm(global::CppStandardLib.EntryCapacityTraits* p0, global::CppStandardLib.EntryCapacityTraits* p1) { }
    internal static void apxo(global::CppStandardLib.EntryCapacityTraits* p0, global::CppStandardLib.EntryCapacityTraits* p1) { }
    internal static void apzd(global::CppStandardLib.NativeBlock40* p0) { }
    internal static void apzm(global::CppStandardLib.EntryCapacityTraits* p0) { }
    internal static void aqad(global::CppStandardLib.NativeBlock41* p0) { }
    internal static void aqak(global::CppStandardLib.NodeList* p0, global::CppStandardLib.NodeList* p1) { }
    internal static void aqaq(global::CppStandardLib.RankList* p0, global::CppStandardLib.RankList* p1) { }
    internal static void aqbd(global::CppStandardLib.NativeBlock42* p0) { }
    internal static void aqbk(global::CppStandardLib.EdgeList* p0, global::CppStandardLib.EdgeList* p1) { }
    internal static void aqca(global::CppStandardLib.NativeBlock39* p0) { }
    internal static void avvs(global::GeoCore.UGSchematicBase* p0, global::GeoCore.UGSchematicBase.ELayoutDirection p1) { }
    internal static void avwx(global::GeoCore.UGGridOptions* p0, global::GeoCore.UGGridOptions.InterpolationMethods p1) { p0->Method = p1; }
    internal static void avwz(global::GeoCore.UGGridOptions* p0) { }
    internal static void avxc(global::GeoCore.UGGridOptions* p0, double p1) { p0->Resolution = p1; }
    internal static void awae(global::GeoCore.UGGridHistogram* p0, int p1) { }
    internal static void awah(global::GeoCore.UGSchematicHierarchical* p0, int p1) { }
    internal static void awak(global::GeoCore.UGSchematicHierarchical* p0, double p1) { }
    internal static void awam(global::GeoCore.UGSchematicHierarchical* p0, double p1) { }
    internal static void awao(global::GeoCore.UGGridOptions* p0, int p1) { p0->Power = p1; }
    internal static void awbf(global::GeoCore.UGGridOptions* p0, int p1) { p0->MaxPointCountInNode = p1; }
    internal static void awbh(global::GeoCore.UGGridOptions* p0, int p1) { p0->MaxPointCountForInterpolation = p1; }
    internal static void awcp(global::GeoCore.UGSchematicOrthogonal* p0, double p1) { }
    internal static void ReleaseSolarRadiationParameter(global::GeoCore.UGSolarRadiationParameter* p0) { }
    internal static void SetBreakRadio(global::GeoCore.UGSchematicCompactTree* p0, double p1) { }
    internal static void SetLayoutDirection(global::GeoCore.UGSchematicBase* p0, global::GeoCore.UGSchematicBase.ELayoutDirection p1) { }
    internal static void SetLevelSpacing(global::GeoCore.UGSchematicCompactTree* p0, double p1) { }
    internal static void SetNodeSpacing(global::GeoCore.UGSchematicCompactTree* p0, double p1) { }
    internal static void signal(int p0, long p1) { }
}
