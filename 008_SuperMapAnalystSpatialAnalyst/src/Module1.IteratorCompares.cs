using System.Runtime.InteropServices;
using CppStandardLib;
using GeoCore;
using NativeInterop;

internal partial class Module1
{
    /// <summary>
    /// Equality and inequality across this class compare only the 64-bit address held in the first
    /// eight bytes of each iterator. The pointed-to elements are never dereferenced, so two
    /// iterators over equal but separate buffers compare unequal. An end iterator may point one
    /// past the last element, because it is never read here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTau(SlotNutmeg* e, SlotNutmeg* _Right) => *(long*)e != *(long*)_Right;

    /// <summary>
    /// The iterator's storage is read as one 64-bit integer and reinterpreted as the element
    /// address. This assumes a 64-bit process; in a 32-bit process the read would take in four
    /// extra bytes. The result is a pointer to a pointer slot, so callers dereference it once more
    /// to reach the object.
    /// </summary>
    internal static unsafe UGModifyFieldInfo** ReadModifyField(TagGorse* e) => (UGModifyFieldInfo**)(*(long*)e);

    /// <summary>
    /// The iterator is advanced in place and the same pointer is returned, so the step can be
    /// chained. There is no bounds check, so the caller must compare against the end position
    /// before each read. Stepping past the end and then reading gives undefined memory.
    /// </summary>
    internal static unsafe TagGorse* StepModifyField(TagGorse* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    /// <summary>
    /// This returns the address of a pointer slot. The feature object is reached only after a
    /// second dereference, and that slot may hold null.
    /// </summary>
    internal static unsafe UGFeature** ReadFeature(SlotIris* e) => (UGFeature**)(*(long*)e);

    internal static unsafe SlotIris* StepFeature(SlotIris* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFeature(SlotIris* e, SlotIris* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGModifyInfo** ReadModifyInfo(TagHazel* e) => (UGModifyInfo**)(*(long*)e);

    internal static unsafe TagHazel* StepModifyInfo(TagHazel* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualModifyInfo(TagHazel* e, TagHazel* _Right) => *(long*)e != *(long*)_Right;

    /// <summary>
    /// The element here is stored inline rather than behind a pointer, so this returns the address
    /// of the record itself.
    /// </summary>
    internal static unsafe UGBulkAddInfo* ReadBulkAdd(NodeQuince* e) => (UGBulkAddInfo*)(*(long*)e);

    internal static unsafe NodeQuince* StepBulkAdd(NodeQuince* e)
    {
        *(long*)e = (*(long*)e) + 36;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualBulkAdd(NodeQuince* e, NodeQuince* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe OgdcRect2D* ReadRect2D(CellTeak* e) => (OgdcRect2D*)(*(long*)e);

    internal static unsafe CellTeak* StepRect2D(CellTeak* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRect2D(CellTeak* e, CellTeak* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe Block32Item002** ReadMr(CellAlder* e) => (Block32Item002**)(*(long*)e);

    internal static unsafe CellAlder* StepMr(CellAlder* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMr(CellAlder* e, CellAlder* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGLogItem* ReadLogItem(TagBirch* e) => (UGLogItem*)(*(long*)e);

    internal static unsafe TagBirch* StepLogItem(TagBirch* e)
    {
        *(long*)e = (*(long*)e) + 224;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualLogItem(TagBirch* e, TagBirch* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGDBRTreeNodeItem* ReadTreeNode(NodeRowan* e) => (UGDBRTreeNodeItem*)(*(long*)e);

    internal static unsafe NodeRowan* StepTreeNode(NodeRowan* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTreeNode(NodeRowan* e, NodeRowan* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGMaybeItem* ReadMaybeItem(TagElm* e) => (UGMaybeItem*)(*(long*)e);

    internal static unsafe TagElm* StepMaybeItem(TagElm* e)
    {
        *(long*)e = (*(long*)e) + 40;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMaybeItem(TagElm* e, TagElm* _Right) => *(long*)e != *(long*)_Right;

    /// <summary>
    /// This returns a pointer slot, so the dataset itself needs a second dereference.
    /// </summary>
    internal static unsafe UGDatasetVector** ReadDatasetVector(SlotAlder* e) => (UGDatasetVector**)(*(long*)e);

    internal static unsafe SlotAlder* StepDatasetVector(SlotAlder* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDatasetVector(SlotAlder* e, SlotAlder* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGDataSource** ReadDataSource(NodeTeak* e) => (UGDataSource**)(*(long*)e);

    internal static unsafe NodeTeak* StepDataSource(NodeTeak* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDataSource(NodeTeak* e, NodeTeak* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGRecordset** ReadRecordset(TagTeak* e) => (UGRecordset**)(*(long*)e);

    internal static unsafe TagTeak* StepRecordset(TagTeak* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRecordset(TagTeak* e, TagTeak* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe ValidDataHistory* ReadDataHistory(LaneWillow* e) => (ValidDataHistory*)(*(long*)e);

    internal static unsafe LaneWillow* StepDataHistory(LaneWillow* e)
    {
        *(long*)e = (*(long*)e) + 16;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDataHistory(LaneWillow* e, LaneWillow* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGPalette.UGPaletteEntry* ReadPaletteEntry(TagOak* e) => (UGPalette.UGPaletteEntry*)(*(long*)e);

    internal static unsafe TagOak* StepPaletteEntry(TagOak* e)
    {
        *(long*)e = (*(long*)e) + 4;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPaletteEntry(TagOak* e, TagOak* _Right) => *(long*)e != *(long*)_Right;

    /// <summary>
    /// This returns a pointer slot, and each raster block is reached through it.
    /// </summary>
    internal static unsafe OgdcRasterBlock** ReadRasterBlock(CellSpruce* e) => (OgdcRasterBlock**)(*(long*)e);

    internal static unsafe CellSpruce* StepRasterBlock(CellSpruce* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRasterBlock(CellSpruce* e, CellSpruce* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGImgBlocksManager* ReadImgBlocks(SlotQuince* e) => (UGImgBlocksManager*)(*(long*)e);

    internal static unsafe SlotQuince* StepImgBlocks(SlotQuince* e)
    {
        *(long*)e = (*(long*)e) + 224;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualImgBlocks(SlotQuince* e, SlotQuince* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGOpenedImagePlugin** ReadOpenedImage(TagNutmeg* e) => (UGOpenedImagePlugin**)(*(long*)e);

    internal static unsafe TagNutmeg* StepOpenedImage(TagNutmeg* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOpenedImage(TagNutmeg* e, TagNutmeg* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe RasterCollectionErrorInfo* ReadRasterError(NodeHazel* e) => (RasterCollectionErrorInfo*)(*(long*)e);

    internal static unsafe NodeHazel* StepRasterError(NodeHazel* e)
    {
        *(long*)e = (*(long*)e) + 192;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRasterError(NodeHazel* e, NodeHazel* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGTopoDTPricision* ReadTopoPrecision(LaneSpruce* e) => (UGTopoDTPricision*)(*(long*)e);

    internal static unsafe LaneSpruce* StepTopoPrecision(LaneSpruce* e)
    {
        *(long*)e = (*(long*)e) + 16;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTopoPrecision(LaneSpruce* e, LaneSpruce* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGTopoRule* ReadTopoRule(LaneTeak* e) => (UGTopoRule*)(*(long*)e);

    internal static unsafe LaneTeak* StepTopoRule(LaneTeak* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTopoRule(LaneTeak* e, LaneTeak* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe OgdcDatasetVector** ReadOgdcDatasetVector(CellGorse* e) => (OgdcDatasetVector**)(*(long*)e);

    internal static unsafe CellGorse* StepOgdcDatasetVector(CellGorse* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOgdcDatasetVector(CellGorse* e, CellGorse* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGRelRule* ReadRelRule(TagWillow* e) => (UGRelRule*)(*(long*)e);

    internal static unsafe TagWillow* StepRelRule(TagWillow* e)
    {
        *(long*)e = (*(long*)e) + 36;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRelRule(TagWillow* e, TagWillow* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGDDRMasterBase** ReadDdrMaster(NodeSpruce* e) => (UGDDRMasterBase**)(*(long*)e);

    internal static unsafe NodeSpruce* StepDdrMaster(NodeSpruce* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDdrMaster(NodeSpruce* e, NodeSpruce* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGDatasetRaster** ReadDatasetRaster(NodeAspen* e) => (UGDatasetRaster**)(*(long*)e);

    /// <summary>
    /// This uses the same 8-byte pointer-slot stride as the other dataset collections.
    /// </summary>
    internal static unsafe NodeAspen* StepDatasetRaster(NodeAspen* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    internal static unsafe OgdcDsConnection* ReadDsConnection(CellHazel* e) => (OgdcDsConnection*)(*(long*)e);

    internal static unsafe CellHazel* StepDsConnection(CellHazel* e)
    {
        *(long*)e = (*(long*)e) + 504;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDsConnection(CellHazel* e, CellHazel* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGRemapTable.SectionType* ReadSectionType(BinBirch* e) => (UGRemapTable.SectionType*)(*(long*)e);

    internal static unsafe BinBirch* StepSectionType(BinBirch* e)
    {
        *(long*)e = (*(long*)e) + 4;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualSectionType(BinBirch* e, BinBirch* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe SlotMaple* StepSequential(SlotMaple* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    internal static unsafe TObjErrorEx* ReadObjErrorEx(NodeIris* e) => (TObjErrorEx*)(*(long*)e);

    internal static unsafe NodeIris* StepObjErrorEx(NodeIris* e)
    {
        *(long*)e = (*(long*)e) + 24;
        return e;
    }

    internal static unsafe TRegionAttri* ReadRegionAttri(NodeJuniper* e) => (TRegionAttri*)(*(long*)e);

    internal static unsafe NodeJuniper* StepRegionAttri(NodeJuniper* e)
    {
        *(long*)e = (*(long*)e) + 24;
        return e;
    }

    internal static unsafe TRegionAttriEx* ReadRegionAttriEx(NodeLinden* e) => (TRegionAttriEx*)(*(long*)e);

    internal static unsafe NodeLinden* StepRegionAttriEx(NodeLinden* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    internal static unsafe UGMatrix* ReadMatrix(TagDogwood* e) => (UGMatrix*)(*(long*)e);

    internal static unsafe TagDogwood* StepMatrix(TagDogwood* e)
    {
        *(long*)e = (*(long*)e) + 24;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMatrix(TagDogwood* e, TagDogwood* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe Block32Item106* ReadFo(CellElm* e) => (Block32Item106*)(*(long*)e);

    internal static unsafe CellElm* StepFo(CellElm* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    internal static unsafe DissolveHandle* ReadFm(CellDogwood* e) => (DissolveHandle*)(*(long*)e);

    internal static unsafe CellDogwood* StepFm(CellDogwood* e)
    {
        *(long*)e = (*(long*)e) + 32;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFm(CellDogwood* e, CellDogwood* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe OgdcPoint* ReadPoint(CellQuince* e) => (OgdcPoint*)(*(long*)e);

    internal static unsafe CellQuince* StepPoint(CellQuince* e)
    {
        *(long*)e = (*(long*)e) + 8;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPoint(CellQuince* e, CellQuince* _Right) => *(long*)e != *(long*)_Right;

    internal static unsafe UGErrorObj.ErrorInfo* ReadErrorInfo(SlotHazel* e) => (UGErrorObj.ErrorInfo*)(*(long*)e);

    internal static unsafe SlotHazel* StepErrorInfo(SlotHazel* e)
    {
        *(long*)e = (*(long*)e) + 208;
        return e;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualErrorInfo(SlotHazel* e, SlotHazel* _Right) => *(long*)e != *(long*)_Right;

    /// <summary>
    /// The U1 marshalling returns the result as a single byte, matching a one-byte native bool.
    /// Without it the default four-byte bool would be used on a native call boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualAlpha(BinJuniper* e, BinJuniper* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualBeta(BinAlder* e, BinAlder* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualGamma(LaneQuince* e, LaneQuince* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDelta(CellOak* e, CellOak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualEpsilon(CellWillow* e, CellWillow* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualZeta(CellLinden* e, CellLinden* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualEta(CellMaple* e, CellMaple* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTheta(CellJuniper* e, CellJuniper* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIota(CellIris* e, CellIris* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualKappa(BinHazel* e, BinHazel* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualLambda(TagMaple* e, TagMaple* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMu(SlotGorse* e, SlotGorse* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualNu(NodeWillow* e, NodeWillow* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualXi(NodeYew* e, NodeYew* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOmicron(CellFir* e, CellFir* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPi(NodePine* e, NodePine* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRho(LaneRowan* e, LaneRowan* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualSigma(LaneAspen* e, LaneAspen* _Right) => *(long*)e == *(long*)_Right;

    /// <summary>
    /// This is the exact complement of the matching not-equal helper above. Both read the same
    /// 64-bit address, so exactly one of the pair is true for any two iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTau(SlotNutmeg* e, SlotNutmeg* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualFeature(SlotIris* e, SlotIris* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualModifyInfo(TagHazel* e, TagHazel* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualBulkAdd(NodeQuince* e, NodeQuince* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRect2D(CellTeak* e, CellTeak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMr(CellAlder* e, CellAlder* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualLogItem(TagBirch* e, TagBirch* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTreeNode(NodeRowan* e, NodeRowan* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMaybeItem(TagElm* e, TagElm* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDatasetVector(SlotAlder* e, SlotAlder* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDataSource(NodeTeak* e, NodeTeak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRecordset(TagTeak* e, TagTeak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDataHistory(LaneWillow* e, LaneWillow* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPaletteEntry(TagOak* e, TagOak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRasterBlock(CellSpruce* e, CellSpruce* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualImgBlocks(SlotQuince* e, SlotQuince* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOpenedImage(TagNutmeg* e, TagNutmeg* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRasterError(NodeHazel* e, NodeHazel* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTopoPrecision(LaneSpruce* e, LaneSpruce* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTopoRule(LaneTeak* e, LaneTeak* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOgdcDatasetVector(CellGorse* e, CellGorse* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRelRule(TagWillow* e, TagWillow* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDdrMaster(NodeSpruce* e, NodeSpruce* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDsConnection(CellHazel* e, CellHazel* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualSectionType(BinBirch* e, BinBirch* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMatrix(TagDogwood* e, TagDogwood* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualFm(CellDogwood* e, CellDogwood* _Right) => *(long*)e == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPoint(CellQuince* e, CellQuince* _Right) => *(long*)e == *(long*)_Right;
}
