/*
 * Implements pointer-style iterators over native arrays by reading, advancing and comparing one
 * 64-bit element address that each wrapper struct keeps in its first eight bytes. A Read method
 * casts the stored address to a pointer of the element type without touching the memory there. A
 * Step method adds that element's fixed byte stride to the stored address in place and returns the
 * same wrapper. The IsEqual and IsNotEqual methods compare two stored addresses exactly, so a loop
 * over a range can test against an end wrapper, read the current element, then step. Nothing here
 * checks bounds, null or alignment, so every wrapper passed in must point at readable and writable
 * memory holding an address.
 */
using System.Runtime.InteropServices;
using CppStandardLib;
using GeoCore;
using NativeInterop;

internal partial class Module1
{
    /// <summary>
    /// Compares only the first eight bytes of each wrapper, the stored addresses, and ignores
    /// anything else the wrapper may hold. The attribute makes the bool marshal as a single byte
    /// holding 0 or 1 when it crosses an interop boundary, instead of the default four-byte BOOL.
    /// Every comparison in this class carries the same attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTau(SlotNutmeg* self, SlotNutmeg* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Returns the stored address itself, cast to a pointer to pointer-sized elements. No memory at
    /// that address is read here, so calling this on an end position is harmless as long as the
    /// result is not dereferenced.
    /// </summary>
    internal static unsafe UGModifyFieldInfo** ReadModifyField(TagGorse* self) => (UGModifyFieldInfo**)(*(long*)self);

    /// <summary>
    /// Adds 8 bytes, one 64-bit pointer, because each element of this array is itself a pointer; a
    /// stored address of 4096 becomes 4104. The wrapper is changed in place, so any other pointer
    /// to the same wrapper sees the new position, and returning self lets calls be chained.
    /// </summary>
    internal static unsafe TagGorse* StepModifyField(TagGorse* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    internal static unsafe UGFeature** ReadFeature(SlotIris* self) => (UGFeature**)(*(long*)self);

    /// <summary>
    /// Same 8-byte pointer stride as above; after n steps the stored address has grown by 8 × n, so
    /// 5 steps from 4096 reach 4136.
    /// </summary>
    internal static unsafe SlotIris* StepFeature(SlotIris* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    /// <summary>
    /// A range ends only when stepping lands exactly on the end address. An end that is not the
    /// start plus a whole number of 8-byte strides keeps this true on every step.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFeature(SlotIris* self, SlotIris* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGModifyInfo** ReadModifyInfo(TagHazel* self) => (UGModifyInfo**)(*(long*)self);

    internal static unsafe TagHazel* StepModifyInfo(TagHazel* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualModifyInfo(TagHazel* self, TagHazel* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Unlike the pointer-element readers before it, this returns a pointer straight to an inline
    /// element, so the caller reads and writes the element stored in the array itself.
    /// </summary>
    internal static unsafe UGBulkAddInfo* ReadBulkAdd(NodeQuince* self) => (UGBulkAddInfo*)(*(long*)self);

    /// <summary>
    /// Steps 36 bytes, the spacing of consecutive inline elements: from 4096 one step gives 4132
    /// and two give 4168. An end at 4096 + 36 × n is reached after exactly n steps, and any other
    /// end is never matched.
    /// </summary>
    internal static unsafe NodeQuince* StepBulkAdd(NodeQuince* self)
    {
        *(long*)self = (*(long*)self) + 36;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualBulkAdd(NodeQuince* self, NodeQuince* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe OgdcRect2D* ReadRect2D(CellTeak* self) => (OgdcRect2D*)(*(long*)self);

    /// <summary>
    /// Inline elements 32 bytes apart; starting at 8192, three steps reach 8288.
    /// </summary>
    internal static unsafe CellTeak* StepRect2D(CellTeak* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRect2D(CellTeak* self, CellTeak* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe Block32Item002** ReadMr(CellAlder* self) => (Block32Item002**)(*(long*)self);

    /// <summary>
    /// Elements are pointers again, hence the 8-byte stride.
    /// </summary>
    internal static unsafe CellAlder* StepMr(CellAlder* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMr(CellAlder* self, CellAlder* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGLogItem* ReadLogItem(TagBirch* self) => (UGLogItem*)(*(long*)self);

    /// <summary>
    /// Moves 224 bytes per element, so a range of 10 entries starting at 4096 has its end address
    /// at 6336.
    /// </summary>
    internal static unsafe TagBirch* StepLogItem(TagBirch* self)
    {
        *(long*)self = (*(long*)self) + 224;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualLogItem(TagBirch* self, TagBirch* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGDBRTreeNodeItem* ReadTreeNode(NodeRowan* self) => (UGDBRTreeNodeItem*)(*(long*)self);

    /// <summary>
    /// Same 32-byte spacing as the rectangle iterator, with its own wrapper type so the two cannot
    /// be mixed up.
    /// </summary>
    internal static unsafe NodeRowan* StepTreeNode(NodeRowan* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTreeNode(NodeRowan* self, NodeRowan* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGMaybeItem* ReadMaybeItem(TagElm* self) => (UGMaybeItem*)(*(long*)self);

    /// <summary>
    /// A 40-byte stride; starting at 4096, four steps reach 4256.
    /// </summary>
    internal static unsafe TagElm* StepMaybeItem(TagElm* self)
    {
        *(long*)self = (*(long*)self) + 40;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMaybeItem(TagElm* self, TagElm* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGDatasetVector** ReadDatasetVector(SlotAlder* self) => (UGDatasetVector**)(*(long*)self);

    /// <summary>
    /// Pointer elements, 8 bytes apart.
    /// </summary>
    internal static unsafe SlotAlder* StepDatasetVector(SlotAlder* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDatasetVector(SlotAlder* self, SlotAlder* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGDataSource** ReadDataSource(NodeTeak* self) => (UGDataSource**)(*(long*)self);

    /// <summary>
    /// Pointer elements, 8 bytes apart; the stored address is the only state this changes.
    /// </summary>
    internal static unsafe NodeTeak* StepDataSource(NodeTeak* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDataSource(NodeTeak* self, NodeTeak* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGRecordset** ReadRecordset(TagTeak* self) => (UGRecordset**)(*(long*)self);

    internal static unsafe TagTeak* StepRecordset(TagTeak* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRecordset(TagTeak* self, TagTeak* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe ValidDataHistory* ReadDataHistory(LaneWillow* self) => (ValidDataHistory*)(*(long*)self);

    /// <summary>
    /// Inline elements 16 bytes apart; from 4096, three steps give 4144.
    /// </summary>
    internal static unsafe LaneWillow* StepDataHistory(LaneWillow* self)
    {
        *(long*)self = (*(long*)self) + 16;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDataHistory(LaneWillow* self, LaneWillow* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Returns a pointer into the array at the current position, typed as the nested palette entry
    /// type.
    /// </summary>
    internal static unsafe UGPalette.UGPaletteEntry* ReadPaletteEntry(TagOak* self) => (UGPalette.UGPaletteEntry*)(*(long*)self);

    /// <summary>
    /// Elements are only 4 bytes apart, yet the address is still read and written as a full 64-bit
    /// value, so the wrapper must hold an 8-byte address whatever the element size. From 4096, two
    /// steps give 4104.
    /// </summary>
    internal static unsafe TagOak* StepPaletteEntry(TagOak* self)
    {
        *(long*)self = (*(long*)self) + 4;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPaletteEntry(TagOak* self, TagOak* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe OgdcRasterBlock** ReadRasterBlock(CellSpruce* self) => (OgdcRasterBlock**)(*(long*)self);

    /// <summary>
    /// Pointer elements, so one step is 8 bytes.
    /// </summary>
    internal static unsafe CellSpruce* StepRasterBlock(CellSpruce* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRasterBlock(CellSpruce* self, CellSpruce* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGImgBlocksManager* ReadImgBlocks(SlotQuince* self) => (UGImgBlocksManager*)(*(long*)self);

    /// <summary>
    /// Inline elements 224 bytes apart, the same spacing as the log item iterator; from 4096 one
    /// step reaches 4320.
    /// </summary>
    internal static unsafe SlotQuince* StepImgBlocks(SlotQuince* self)
    {
        *(long*)self = (*(long*)self) + 224;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualImgBlocks(SlotQuince* self, SlotQuince* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGOpenedImagePlugin** ReadOpenedImage(TagNutmeg* self) => (UGOpenedImagePlugin**)(*(long*)self);

    internal static unsafe TagNutmeg* StepOpenedImage(TagNutmeg* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOpenedImage(TagNutmeg* self, TagNutmeg* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe RasterCollectionErrorInfo* ReadRasterError(NodeHazel* self) => (RasterCollectionErrorInfo*)(*(long*)self);

    /// <summary>
    /// Steps 192 bytes; a range of 3 entries from 4096 has its end address at 4672.
    /// </summary>
    internal static unsafe NodeHazel* StepRasterError(NodeHazel* self)
    {
        *(long*)self = (*(long*)self) + 192;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRasterError(NodeHazel* self, NodeHazel* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGTopoDTPricision* ReadTopoPrecision(LaneSpruce* self) => (UGTopoDTPricision*)(*(long*)self);

    /// <summary>
    /// Inline elements 16 bytes apart.
    /// </summary>
    internal static unsafe LaneSpruce* StepTopoPrecision(LaneSpruce* self)
    {
        *(long*)self = (*(long*)self) + 16;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTopoPrecision(LaneSpruce* self, LaneSpruce* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGTopoRule* ReadTopoRule(LaneTeak* self) => (UGTopoRule*)(*(long*)self);

    /// <summary>
    /// Inline elements 32 bytes apart; from 4096, two steps give 4160.
    /// </summary>
    internal static unsafe LaneTeak* StepTopoRule(LaneTeak* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualTopoRule(LaneTeak* self, LaneTeak* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe OgdcDatasetVector** ReadOgdcDatasetVector(CellGorse* self) => (OgdcDatasetVector**)(*(long*)self);

    /// <summary>
    /// Pointer elements, 8 bytes apart, each stored element being the address of a dataset object.
    /// </summary>
    internal static unsafe CellGorse* StepOgdcDatasetVector(CellGorse* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualOgdcDatasetVector(CellGorse* self, CellGorse* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGRelRule* ReadRelRule(TagWillow* self) => (UGRelRule*)(*(long*)self);

    /// <summary>
    /// Steps 36 bytes, the same spacing as the bulk-add iterator; from 4096, three steps give 4204.
    /// </summary>
    internal static unsafe TagWillow* StepRelRule(TagWillow* self)
    {
        *(long*)self = (*(long*)self) + 36;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualRelRule(TagWillow* self, TagWillow* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGDDRMasterBase** ReadDdrMaster(NodeSpruce* self) => (UGDDRMasterBase**)(*(long*)self);

    /// <summary>
    /// Pointer elements, 8 bytes apart.
    /// </summary>
    internal static unsafe NodeSpruce* StepDdrMaster(NodeSpruce* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDdrMaster(NodeSpruce* self, NodeSpruce* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGDatasetRaster** ReadDatasetRaster(NodeAspen* self) => (UGDatasetRaster**)(*(long*)self);

    /// <summary>
    /// Pointer elements, 8 bytes apart; this wrapper type has a reader and a stepper but no
    /// comparison in this class, so ends must be checked some other way.
    /// </summary>
    internal static unsafe NodeAspen* StepDatasetRaster(NodeAspen* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    internal static unsafe OgdcDsConnection* ReadDsConnection(CellHazel* self) => (OgdcDsConnection*)(*(long*)self);

    /// <summary>
    /// The largest stride in this class: from 4096 one step reaches 4600 and two reach 5104, so an
    /// off-by-one in the end address moves the test 504 bytes away.
    /// </summary>
    internal static unsafe CellHazel* StepDsConnection(CellHazel* self)
    {
        *(long*)self = (*(long*)self) + 504;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualDsConnection(CellHazel* self, CellHazel* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Returns a pointer to the current element, typed as the nested section type.
    /// </summary>
    internal static unsafe UGRemapTable.SectionType* ReadSectionType(BinBirch* self) => (UGRemapTable.SectionType*)(*(long*)self);

    /// <summary>
    /// Elements 4 bytes apart, still tracked through a full 64-bit address.
    /// </summary>
    internal static unsafe BinBirch* StepSectionType(BinBirch* self)
    {
        *(long*)self = (*(long*)self) + 4;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualSectionType(BinBirch* self, BinBirch* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Moves the stored address 8 bytes and returns the same wrapper; it reads nothing at that
    /// address, so stepping onto an end position reads no element.
    /// </summary>
    internal static unsafe SlotMaple* StepSequential(SlotMaple* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    internal static unsafe TObjErrorEx* ReadObjErrorEx(NodeIris* self) => (TObjErrorEx*)(*(long*)self);

    /// <summary>
    /// Inline elements 24 bytes apart; from 4096, four steps give 4192.
    /// </summary>
    internal static unsafe NodeIris* StepObjErrorEx(NodeIris* self)
    {
        *(long*)self = (*(long*)self) + 24;
        return self;
    }

    internal static unsafe TRegionAttri* ReadRegionAttri(NodeJuniper* self) => (TRegionAttri*)(*(long*)self);

    /// <summary>
    /// Also a 24-byte stride, kept under its own wrapper type.
    /// </summary>
    internal static unsafe NodeJuniper* StepRegionAttri(NodeJuniper* self)
    {
        *(long*)self = (*(long*)self) + 24;
        return self;
    }

    internal static unsafe TRegionAttriEx* ReadRegionAttriEx(NodeLinden* self) => (TRegionAttriEx*)(*(long*)self);

    /// <summary>
    /// Inline elements 32 bytes apart.
    /// </summary>
    internal static unsafe NodeLinden* StepRegionAttriEx(NodeLinden* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    internal static unsafe UGMatrix* ReadMatrix(TagDogwood* self) => (UGMatrix*)(*(long*)self);

    /// <summary>
    /// Inline elements 24 bytes apart; from 4096, two steps reach 4144.
    /// </summary>
    internal static unsafe TagDogwood* StepMatrix(TagDogwood* self)
    {
        *(long*)self = (*(long*)self) + 24;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualMatrix(TagDogwood* self, TagDogwood* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe Block32Item106* ReadFo(CellElm* self) => (Block32Item106*)(*(long*)self);

    /// <summary>
    /// Inline elements 32 bytes apart; the reader returns a pointer directly into the array.
    /// </summary>
    internal static unsafe CellElm* StepFo(CellElm* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    internal static unsafe DissolveHandle* ReadFm(CellDogwood* self) => (DissolveHandle*)(*(long*)self);

    /// <summary>
    /// Inline elements 32 bytes apart; from 8192, two steps give 8256.
    /// </summary>
    internal static unsafe CellDogwood* StepFm(CellDogwood* self)
    {
        *(long*)self = (*(long*)self) + 32;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualFm(CellDogwood* self, CellDogwood* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe OgdcPoint* ReadPoint(CellQuince* self) => (OgdcPoint*)(*(long*)self);

    /// <summary>
    /// Here Read returns a pointer to an inline element, not to a pointer, so this 8-byte stride is
    /// the element spacing and not the pointer size.
    /// </summary>
    internal static unsafe CellQuince* StepPoint(CellQuince* self)
    {
        *(long*)self = (*(long*)self) + 8;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualPoint(CellQuince* self, CellQuince* _Right) => *(long*)self != *(long*)_Right;

    internal static unsafe UGErrorObj.ErrorInfo* ReadErrorInfo(SlotHazel* self) => (UGErrorObj.ErrorInfo*)(*(long*)self);

    /// <summary>
    /// Inline elements 208 bytes apart; from 4096, two steps reach 4512.
    /// </summary>
    internal static unsafe SlotHazel* StepErrorInfo(SlotHazel* self)
    {
        *(long*)self = (*(long*)self) + 208;
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNotEqualErrorInfo(SlotHazel* self, SlotHazel* _Right) => *(long*)self != *(long*)_Right;

    /// <summary>
    /// Each IsEqual method is the exact complement of IsNotEqual on the same wrapper type: both
    /// read the same two 64-bit addresses, so for any pair exactly one of them returns true. Two
    /// wrappers over different arrays compare equal whenever their addresses coincide.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualAlpha(BinJuniper* self, BinJuniper* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualBeta(BinAlder* self, BinAlder* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Only addresses are compared, so no element memory is read and an end position that holds no
    /// element can be compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualGamma(LaneQuince* self, LaneQuince* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDelta(CellOak* self, CellOak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualEpsilon(CellWillow* self, CellWillow* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualZeta(CellLinden* self, CellLinden* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Equality holds only for identical 64-bit addresses; there is no tolerance and the wrapper
    /// types carry no length or range to check against.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualEta(CellMaple* self, CellMaple* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTheta(CellJuniper* self, CellJuniper* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualIota(CellIris* self, CellIris* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualKappa(BinHazel* self, BinHazel* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Same address test, typed to its own wrapper so the compiler rejects a comparison between
    /// different iterator kinds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualLambda(TagMaple* self, TagMaple* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMu(SlotGorse* self, SlotGorse* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualNu(NodeWillow* self, NodeWillow* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualXi(NodeYew* self, NodeYew* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOmicron(CellFir* self, CellFir* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPi(NodePine* self, NodePine* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRho(LaneRowan* self, LaneRowan* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualSigma(LaneAspen* self, LaneAspen* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Pairs with IsNotEqualTau: both read the stored address of each operand, so one of them is
    /// true for every pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTau(SlotNutmeg* self, SlotNutmeg* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualFeature(SlotIris* self, SlotIris* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualModifyInfo(TagHazel* self, TagHazel* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Because addresses and not contents are compared, two elements with identical contents at
    /// different positions still compare unequal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualBulkAdd(NodeQuince* self, NodeQuince* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRect2D(CellTeak* self, CellTeak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMr(CellAlder* self, CellAlder* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// With a 224-byte stride, wrappers started at 4096 and 4320 are one element apart and compare
    /// unequal until the first is stepped once.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualLogItem(TagBirch* self, TagBirch* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTreeNode(NodeRowan* self, NodeRowan* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMaybeItem(TagElm* self, TagElm* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDatasetVector(SlotAlder* self, SlotAlder* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDataSource(NodeTeak* self, NodeTeak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRecordset(TagTeak* self, TagTeak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDataHistory(LaneWillow* self, LaneWillow* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPaletteEntry(TagOak* self, TagOak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRasterBlock(CellSpruce* self, CellSpruce* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Compares addresses that advance in 224-byte steps; the end wrapper must sit a whole number
    /// of steps from the start for this ever to be true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualImgBlocks(SlotQuince* self, SlotQuince* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOpenedImage(TagNutmeg* self, TagNutmeg* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRasterError(NodeHazel* self, NodeHazel* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTopoPrecision(LaneSpruce* self, LaneSpruce* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualTopoRule(LaneTeak* self, LaneTeak* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualOgdcDatasetVector(CellGorse* self, CellGorse* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualRelRule(TagWillow* self, TagWillow* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDdrMaster(NodeSpruce* self, NodeSpruce* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// Addresses here advance 504 bytes at a time, so a start of 4096 and an end of 5104 become
    /// equal after exactly two steps.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualDsConnection(CellHazel* self, CellHazel* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// For 4-byte elements, a start of 4096 and an end of 4112 become equal after four steps.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualSectionType(BinBirch* self, BinBirch* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualMatrix(TagDogwood* self, TagDogwood* _Right) => *(long*)self == *(long*)_Right;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualFm(CellDogwood* self, CellDogwood* _Right) => *(long*)self == *(long*)_Right;

    /// <summary>
    /// With 8-byte inline points, a start of 4096 and an end of 4120 become equal after three
    /// steps.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEqualPoint(CellQuince* self, CellQuince* _Right) => *(long*)self == *(long*)_Right;
}
