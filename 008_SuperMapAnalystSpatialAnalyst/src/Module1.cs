using System.Runtime.InteropServices;
using System.Security;
using CppStandardLib;
using GeoCore;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// SuppressUnmanagedCodeSecurity skips the security stack walk on every call. Both imports use
	/// the Cdecl convention, so the native side must match it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("SuperMap.Data.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal extern unsafe static void delete(void* p0);

	/// <summary>
	/// The native error routine called by the allocators when a count is too large or an allocation
	/// returns null.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("SuperMap.Data.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal extern static void avsc();

	internal unsafe static void FreeDatasetInfoArray(DatasetInfoAllocatorRebind* e, UGDatasetInfo* _Ptr, ulong _Count)
	{
		// The whole block is released by a single delete call, whatever the value of _Count. _Ptr
		// must therefore be the start of a block from the same native allocator, not a pointer
		// into the middle of one.
		delete(_Ptr);
	}

	/// <summary>
	/// Copies only the first 8 bytes of e, one pointer-sized field, into r and returns r. Any bytes
	/// beyond the first 8 are not copied.
	/// </summary>
	internal unsafe static CellFir* CopyDatasetInfoHandle(BandInfoAllocatorTraits* e, CellFir* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	/// <summary>
	/// This does nothing. Calls to it have no effect on either argument.
	/// </summary>
	internal unsafe static void ResetBandInfoIterator(TwentyFourByteBlock006* e, BandInfoAllocatorRebind* other)
	{
	}

	/// <summary>
	/// Returns r unchanged. No conversion takes place, and e is not read.
	/// </summary>
	internal unsafe static BandInfoAllocatorRebind* ConvertBandInfoProxy(TwentyFourByteBlock006* e, BandInfoAllocatorRebind* r)
	{
		return r;
	}

	/// <summary>
	/// Assignment is a no-op that returns r. Neither buffer is modified.
	/// </summary>
	internal unsafe static BandInfoAllocatorRebind* AssignBandInfoBuffer(BandInfoAllocatorRebind* e, BandInfoAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeBandInfoArray(BandInfoAllocatorRebind* e, OgdcBandInfo* _Ptr, ulong _Count)
	{
		// One delete call frees the whole array, so _Count has no effect. _Ptr must be the address
		// originally returned by the allocation.
		delete(_Ptr);
	}

	internal unsafe static NodePine* CopyBandInfoHandle(BandInfoSource* e, NodePine* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetUGBandIterator(TwentyFourByteBlock037* e, UGBandBuffer* other)
	{
	}

	internal unsafe static UGBandBuffer* ConvertUGBandProxy(TwentyFourByteBlock037* e, UGBandBuffer* r)
	{
		return r;
	}

	internal unsafe static UGBandBuffer* AssignUGBandBuffer(UGBandBuffer* e, UGBandBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeUGBandArray(UGBandBuffer* e, UGBandInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagIris* CopyUGBandHandle(NativeBlock19* e, TagIris* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetNetCdfDimIterator(TwentyFourByteBlock075* e, DimAllocator* other)
	{
	}

	internal unsafe static DimAllocator* ConvertNetCdfDimProxy(TwentyFourByteBlock075* e, DimAllocator* r)
	{
		return r;
	}

	internal unsafe static DimAllocator* AssignNetCdfDimBuffer(DimAllocator* e, DimAllocator* r)
	{
		return r;
	}

	internal unsafe static void FreeNetCdfDimArray(DimAllocator* e, UGNetCDFDim* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneRowan* CopyNetCdfDimHandle(NativeBlock50* e, LaneRowan* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetTimeConditionIterator(TwentyFourByteBlock106* e, TimeConditionAllocatorRebind* other)
	{
	}

	internal unsafe static TimeConditionAllocatorRebind* ConvertTimeConditionProxy(TwentyFourByteBlock106* e, TimeConditionAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static TimeConditionAllocatorRebind* AssignTimeConditionBuffer(TimeConditionAllocatorRebind* e, TimeConditionAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeTimeConditionArray(TimeConditionAllocatorRebind* e, UGTimeCondition* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneAspen* CopyTimeConditionHandle(NativeBlock55* e, LaneAspen* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	/// <summary>
	/// This does nothing. The range between _First and _Last is not read or changed.
	/// </summary>
	internal unsafe static void ReserveLongRange(NativeBlock55* e, long* _First, long* _Last)
	{
	}

	internal unsafe static void ResetLongIterator(TwentyFourByteBlock111* e, LongBuffer* other)
	{
	}

	internal unsafe static LongBuffer* ConvertLongProxy(TwentyFourByteBlock111* e, LongBuffer* r)
	{
		return r;
	}

	internal unsafe static LongBuffer* AssignLongBuffer(LongBuffer* e, LongBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeLongArray(LongBuffer* e, long* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static SlotNutmeg* CopyGeometryHandle(GeometrySource* e, SlotNutmeg* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	/// <summary>
	/// No work is done for the range. The pointers in it are neither read nor released.
	/// </summary>
	internal unsafe static void ReserveGeometryRange(GeometrySource* e, UGGeometry* * _First, UGGeometry* * _Last)
	{
	}

	internal unsafe static void ResetGeometryIterator(TwentyFourByteBlock057* e, GeometryAllocator2* other)
	{
	}

	internal unsafe static GeometryAllocator2* ConvertGeometryProxy(TwentyFourByteBlock057* e, GeometryAllocator2* r)
	{
		return r;
	}

	internal unsafe static GeometryAllocator2* AssignGeometryBuffer(GeometryAllocator2* e, GeometryAllocator2* r)
	{
		return r;
	}

	internal unsafe static void FreeGeometryArray(GeometryAllocator2* e, UGGeometry* * _Ptr, ulong _Count)
	{
		// Only the array of pointers is freed here. The objects that the pointers refer to are not
		// released by this call.
		delete(_Ptr);
	}

	internal unsafe static TagGorse* CopyModifyFieldHandle(NativeBlock17* e, TagGorse* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveModifyFieldRange(NativeBlock17* e, UGModifyFieldInfo* * _First, UGModifyFieldInfo* * _Last)
	{
	}

	internal unsafe static void ResetModifyFieldIterator(TwentyFourByteBlock073* e, FieldInfoPtrAllocator* other)
	{
	}

	internal unsafe static FieldInfoPtrAllocator* ConvertModifyFieldProxy(TwentyFourByteBlock073* e, FieldInfoPtrAllocator* r)
	{
		return r;
	}

	internal unsafe static FieldInfoPtrAllocator* AssignModifyFieldBuffer(FieldInfoPtrAllocator* e, FieldInfoPtrAllocator* r)
	{
		return r;
	}

	internal unsafe static void FreeModifyFieldArray(FieldInfoPtrAllocator* e, UGModifyFieldInfo* * _Ptr, ulong _Count)
	{
		// Frees only the pointer array, not the field info objects that the pointers refer to.
		delete(_Ptr);
	}

	internal unsafe static SlotIris* CopyFeatureHandle(FeatureSource* e, SlotIris* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveFeatureRange(FeatureSource* e, UGFeature* * _First, UGFeature* * _Last)
	{
	}

	internal unsafe static void ResetFeatureIterator(TwentyFourByteBlock053* e, FeatureAllocatorRebind* other)
	{
	}

	internal unsafe static FeatureAllocatorRebind* ConvertFeatureProxy(TwentyFourByteBlock053* e, FeatureAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static FeatureAllocatorRebind* AssignFeatureBuffer(FeatureAllocatorRebind* e, FeatureAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeFeatureArray(FeatureAllocatorRebind* e, UGFeature* * _Ptr, ulong _Count)
	{
		// Frees only the pointer array, not the features that the pointers refer to.
		delete(_Ptr);
	}

	internal unsafe static TagHazel* CopyModifyInfoHandle(NativeBlock18* e, TagHazel* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveModifyInfoRange(NativeBlock18* e, UGModifyInfo* * _First, UGModifyInfo* * _Last)
	{
	}

	internal unsafe static void ResetModifyInfoIterator(TwentyFourByteBlock074* e, ModifyInfoAllocatorRebind* other)
	{
	}

	internal unsafe static ModifyInfoAllocatorRebind* ConvertModifyInfoProxy(TwentyFourByteBlock074* e, ModifyInfoAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static ModifyInfoAllocatorRebind* AssignModifyInfoBuffer(ModifyInfoAllocatorRebind* e, ModifyInfoAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeModifyInfoArray(ModifyInfoAllocatorRebind* e, UGModifyInfo* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedA(NodeSetOwner* e)
	{
		// e holds an owning pointer in its first 8 bytes. That pointer is released with the native
		// delete, and e itself is left untouched, so the stored value is stale afterwards. It must
		// not be released a second time.
		delete((void*)(*(long*)e));
	}

	internal unsafe static NodeSetAllocatorRebind* ConvertOwnedAResult(NodeSetOwner* e, NodeSetAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static NodeSetAllocatorRebind* AssignOwnedAResult(NodeSetAllocatorRebind* e, NodeSetAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static NodeQuince* CopyBulkAddHandle(BulkAddSource* e, NodeQuince* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveBulkAddRange(BulkAddSource* e, UGBulkAddInfo* _First, UGBulkAddInfo* _Last)
	{
	}

	internal unsafe static void ResetBulkAddIterator(TwentyFourByteBlock038* e, BulkAddAllocatorRebind* other)
	{
	}

	internal unsafe static BulkAddAllocatorRebind* ConvertBulkAddProxy(TwentyFourByteBlock038* e, BulkAddAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static BulkAddAllocatorRebind* AssignBulkAddBuffer(BulkAddAllocatorRebind* e, BulkAddAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeBulkAddArray(BulkAddAllocatorRebind* e, UGBulkAddInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellTeak* CopyRect2DHandle(BulkAddAllocatorTraits* e, CellTeak* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetRect2DIterator(TwentyFourByteBlock019* e, Rect2DAllocatorRebind* other)
	{
	}

	internal unsafe static Rect2DAllocatorRebind* ConvertRect2DProxy(TwentyFourByteBlock019* e, Rect2DAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static Rect2DAllocatorRebind* AssignRect2DBuffer(Rect2DAllocatorRebind* e, Rect2DAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeRect2DArray(Rect2DAllocatorRebind* e, OgdcRect2D* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellAlder* CopyMrHandle(MrSource* e, CellAlder* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveMrRange(MrSource* e, Block32Item002* * _First, Block32Item002* * _Last)
	{
	}

	internal unsafe static void ResetMrIterator(TwentyFourByteBlock001* e, MrBuffer* other)
	{
	}

	internal unsafe static MrBuffer* ConvertMrProxy(TwentyFourByteBlock001* e, MrBuffer* r)
	{
		return r;
	}

	internal unsafe static MrBuffer* AssignMrBuffer(MrBuffer* e, MrBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeMrArray(MrBuffer* e, Block32Item002* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedB(OwnedB* e)
	{
		// Releases the pointer stored in the first 8 bytes of e. The stored value is not cleared
		// afterwards, so calling this twice would release the same block twice.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedBResult* ConvertOwnedBResult(OwnedB* e, OwnedBResult* r)
	{
		return r;
	}

	internal unsafe static OwnedBResult* AssignOwnedBResult(OwnedBResult* e, OwnedBResult* r)
	{
		return r;
	}

	internal unsafe static void ReleaseOwnedC(LinkNodeOwner* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static LinkNodeAllocatorRebind* ConvertOwnedCResult(LinkNodeOwner* e, LinkNodeAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static LinkNodeAllocatorRebind* AssignOwnedCResult(LinkNodeAllocatorRebind* e, LinkNodeAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static TagBirch* CopyLogItemHandle(NativeBlock12* e, TagBirch* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetLogItemIterator(TwentyFourByteBlock068* e, LogItemAllocatorRebind* other)
	{
	}

	internal unsafe static LogItemAllocatorRebind* ConvertLogItemProxy(TwentyFourByteBlock068* e, LogItemAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static LogItemAllocatorRebind* AssignLogItemBuffer(LogItemAllocatorRebind* e, LogItemAllocatorRebind* r)
	{
		return r;
	}

	internal unsafe static void FreeLogItemArray(LogItemAllocatorRebind* e, UGLogItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedD(Block16Record07* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedDResult* ConvertOwnedDResult(Block16Record07* e, OwnedDResult* r)
	{
		return r;
	}

	internal unsafe static OwnedDResult* AssignOwnedDResult(OwnedDResult* e, OwnedDResult* r)
	{
		return r;
	}

	internal unsafe static void ReleaseOwnedE(Block16Record04* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedEResult* ConvertOwnedEResult(Block16Record04* e, OwnedEResult* r)
	{
		return r;
	}

	internal unsafe static OwnedEResult* AssignOwnedEResult(OwnedEResult* e, OwnedEResult* r)
	{
		return r;
	}

	internal unsafe static NodeRowan* CopyTreeNodeHandle(TreeNodeSource* e, NodeRowan* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveTreeNodeRange(TreeNodeSource* e, UGDBRTreeNodeItem* _First, UGDBRTreeNodeItem* _Last)
	{
	}

	internal unsafe static void ResetTreeNodeIterator(TwentyFourByteBlock039* e, TreeNodeBuffer* other)
	{
	}

	internal unsafe static TreeNodeBuffer* ConvertTreeNodeProxy(TwentyFourByteBlock039* e, TreeNodeBuffer* r)
	{
		return r;
	}

	internal unsafe static TreeNodeBuffer* AssignTreeNodeBuffer(TreeNodeBuffer* e, TreeNodeBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeTreeNodeArray(TreeNodeBuffer* e, UGDBRTreeNodeItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagElm* CopyMaybeHandle(NativeBlock15* e, TagElm* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetMaybeIterator(TwentyFourByteBlock071* e, MaybeBuffer* other)
	{
	}

	internal unsafe static MaybeBuffer* ConvertMaybeProxy(TwentyFourByteBlock071* e, MaybeBuffer* r)
	{
		return r;
	}

	internal unsafe static MaybeBuffer* AssignMaybeBuffer(MaybeBuffer* e, MaybeBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeMaybeArray(MaybeBuffer* e, UGMaybeItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static SlotAlder* CopyDatasetVectorHandle(DatasetVectorSource* e, SlotAlder* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveDatasetVectorRange(DatasetVectorSource* e, UGDatasetVector* * _First, UGDatasetVector* * _Last)
	{
	}

	internal unsafe static void ResetDatasetVectorIterator(TwentyFourByteBlock045* e, DatasetVectorBuffer* other)
	{
	}

	internal unsafe static DatasetVectorBuffer* ConvertDatasetVectorProxy(TwentyFourByteBlock045* e, DatasetVectorBuffer* r)
	{
		return r;
	}

	internal unsafe static DatasetVectorBuffer* AssignDatasetVectorBuffer(DatasetVectorBuffer* e, DatasetVectorBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeDatasetVectorArray(DatasetVectorBuffer* e, UGDatasetVector* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeTeak* CopyDataSourceHandle(DataSourceSource* e, NodeTeak* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveDataSourceRange(DataSourceSource* e, UGDataSource* * _First, UGDataSource* * _Last)
	{
	}

	internal unsafe static void ResetDataSourceIterator(TwentyFourByteBlock041* e, DataSourceBuffer* other)
	{
	}

	internal unsafe static DataSourceBuffer* ConvertDataSourceProxy(TwentyFourByteBlock041* e, DataSourceBuffer* r)
	{
		return r;
	}

	internal unsafe static DataSourceBuffer* AssignDataSourceBuffer(DataSourceBuffer* e, DataSourceBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeDataSourceArray(DataSourceBuffer* e, UGDataSource* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagTeak* CopyRecordsetHandle(NativeBlock30* e, TagTeak* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRecordsetRange(NativeBlock30* e, UGC.UGRecordset* * _First, UGC.UGRecordset* * _Last)
	{
	}

	internal unsafe static void ResetRecordsetIterator(TwentyFourByteBlock086* e, RecordsetBuffer* other)
	{
	}

	internal unsafe static RecordsetBuffer* ConvertRecordsetProxy(TwentyFourByteBlock086* e, RecordsetBuffer* r)
	{
		return r;
	}

	internal unsafe static RecordsetBuffer* AssignRecordsetBuffer(RecordsetBuffer* e, RecordsetBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRecordsetArray(RecordsetBuffer* e, UGC.UGRecordset* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneWillow* CopyHistoryHandle(NativeBlock53* e, LaneWillow* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveHistoryRange(NativeBlock53* e, ValidDataHistory* _First, ValidDataHistory* _Last)
	{
	}

	internal unsafe static void ResetHistoryIterator(TwentyFourByteBlock109* e, HistoryBuffer* other)
	{
	}

	internal unsafe static HistoryBuffer* ConvertHistoryProxy(TwentyFourByteBlock109* e, HistoryBuffer* r)
	{
		return r;
	}

	internal unsafe static HistoryBuffer* AssignHistoryBuffer(HistoryBuffer* e, HistoryBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeHistoryArray(HistoryBuffer* e, ValidDataHistory* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static SelfHandle* GetSelfHandle(SelfHandle* e)
	{
		return e;
	}

	internal unsafe static void ReleaseOwnedF(OwnedF* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static TagOak* CopyPaletteEntryHandle(NativeBlock24* e, TagOak* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReservePaletteEntryRange(NativeBlock24* e, UGPalette.UGPaletteEntry* _First, UGPalette.UGPaletteEntry* _Last)
	{
	}

	internal unsafe static void ResetPaletteEntryIterator(TwentyFourByteBlock080* e, PaletteEntryBuffer* other)
	{
	}

	internal unsafe static PaletteEntryBuffer* ConvertPaletteEntryProxy(TwentyFourByteBlock080* e, PaletteEntryBuffer* r)
	{
		return r;
	}

	internal unsafe static PaletteEntryBuffer* AssignPaletteEntryBuffer(PaletteEntryBuffer* e, PaletteEntryBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreePaletteEntryArray(PaletteEntryBuffer* e, UGPalette.UGPaletteEntry* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellSpruce* CopyRasterBlockHandle(RasterBlockSource* e, CellSpruce* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRasterBlockRange(RasterBlockSource* e, OgdcRasterBlock* * _First, OgdcRasterBlock* * _Last)
	{
	}

	internal unsafe static void ResetRasterBlockIterator(TwentyFourByteBlock018* e, RasterBlockBuffer* other)
	{
	}

	internal unsafe static RasterBlockBuffer* ConvertRasterBlockProxy(TwentyFourByteBlock018* e, RasterBlockBuffer* r)
	{
		return r;
	}

	internal unsafe static RasterBlockBuffer* AssignRasterBlockBuffer(RasterBlockBuffer* e, RasterBlockBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRasterBlockArray(RasterBlockBuffer* e, OgdcRasterBlock* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedG(Block16Record01* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedGResult* ConvertOwnedGResult(Block16Record01* e, OwnedGResult* r)
	{
		return r;
	}

	internal unsafe static OwnedGResult* AssignOwnedGResult(OwnedGResult* e, OwnedGResult* r)
	{
		return r;
	}

	internal unsafe static SlotQuince* CopyImgBlocksHandle(NativeBlock04* e, SlotQuince* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetImgBlocksIterator(TwentyFourByteBlock060* e, ImgBlocksBuffer* other)
	{
	}

	internal unsafe static ImgBlocksBuffer* ConvertImgBlocksProxy(TwentyFourByteBlock060* e, ImgBlocksBuffer* r)
	{
		return r;
	}

	internal unsafe static ImgBlocksBuffer* AssignImgBlocksBuffer(ImgBlocksBuffer* e, ImgBlocksBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeImgBlocksArray(ImgBlocksBuffer* e, UGImgBlocksManager* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedH(OwnedH* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedHResult* ConvertOwnedHResult(OwnedH* e, OwnedHResult* r)
	{
		return r;
	}

	internal unsafe static OwnedHResult* AssignOwnedHResult(OwnedHResult* e, OwnedHResult* r)
	{
		return r;
	}

	internal unsafe static TagNutmeg* CopyOpenedImagePluginHandle(NativeBlock23* e, TagNutmeg* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveOpenedImagePluginRange(NativeBlock23* e, UGOpenedImagePlugin* * _First, UGOpenedImagePlugin* * _Last)
	{
	}

	internal unsafe static void ResetOpenedImagePluginIterator(TwentyFourByteBlock079* e, OpenedImagePluginBuffer* other)
	{
	}

	internal unsafe static OpenedImagePluginBuffer* ConvertOpenedImagePluginProxy(TwentyFourByteBlock079* e, OpenedImagePluginBuffer* r)
	{
		return r;
	}

	internal unsafe static OpenedImagePluginBuffer* AssignOpenedImagePluginBuffer(OpenedImagePluginBuffer* e, OpenedImagePluginBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeOpenedImagePluginArray(OpenedImagePluginBuffer* e, UGOpenedImagePlugin* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedI(OwnedI* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedIResult* ConvertOwnedIResult(OwnedI* e, OwnedIResult* r)
	{
		return r;
	}

	internal unsafe static OwnedIResult* AssignOwnedIResult(OwnedIResult* e, OwnedIResult* r)
	{
		return r;
	}

	internal unsafe static NodeHazel* CopyRasterCollectionErrorHandle(RasterCollectionErrorSource* e, NodeHazel* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetRasterCollectionErrorIterator(TwentyFourByteBlock030* e, RasterCollectionErrorBuffer* other)
	{
	}

	internal unsafe static RasterCollectionErrorBuffer* ConvertRasterCollectionErrorProxy(TwentyFourByteBlock030* e, RasterCollectionErrorBuffer* r)
	{
		return r;
	}

	internal unsafe static RasterCollectionErrorBuffer* AssignRasterCollectionErrorBuffer(RasterCollectionErrorBuffer* e, RasterCollectionErrorBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRasterCollectionErrorArray(RasterCollectionErrorBuffer* e, RasterCollectionErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneSpruce* CopyTopoDTPricisionHandle(NativeBlock51* e, LaneSpruce* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveTopoDTPricisionRange(NativeBlock51* e, UGTopoDTPricision* _First, UGTopoDTPricision* _Last)
	{
	}

	internal unsafe static void ResetTopoDTPricisionIterator(TwentyFourByteBlock107* e, TopoDTPricisionBuffer* other)
	{
	}

	internal unsafe static TopoDTPricisionBuffer* ConvertTopoDTPricisionProxy(TwentyFourByteBlock107* e, TopoDTPricisionBuffer* r)
	{
		return r;
	}

	internal unsafe static TopoDTPricisionBuffer* AssignTopoDTPricisionBuffer(TopoDTPricisionBuffer* e, TopoDTPricisionBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeTopoDTPricisionArray(TopoDTPricisionBuffer* e, UGTopoDTPricision* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneTeak* CopyTopoRuleHandle(NativeBlock52* e, LaneTeak* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveTopoRuleRange(NativeBlock52* e, UGTopoRule* _First, UGTopoRule* _Last)
	{
	}

	internal unsafe static void ResetTopoRuleIterator(TwentyFourByteBlock108* e, TopoRuleBuffer* other)
	{
	}

	internal unsafe static TopoRuleBuffer* ConvertTopoRuleProxy(TwentyFourByteBlock108* e, TopoRuleBuffer* r)
	{
		return r;
	}

	internal unsafe static TopoRuleBuffer* AssignTopoRuleBuffer(TopoRuleBuffer* e, TopoRuleBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeTopoRuleArray(TopoRuleBuffer* e, UGTopoRule* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellGorse* CopyVectorDatasetHandle(VectorDatasetSource* e, CellGorse* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveVectorDatasetRange(VectorDatasetSource* e, OgdcDatasetVector* * _First, OgdcDatasetVector* * _Last)
	{
	}

	internal unsafe static void ResetVectorDatasetIterator(TwentyFourByteBlock007* e, VectorDatasetBuffer* other)
	{
	}

	internal unsafe static VectorDatasetBuffer* ConvertVectorDatasetProxy(TwentyFourByteBlock007* e, VectorDatasetBuffer* r)
	{
		return r;
	}

	internal unsafe static VectorDatasetBuffer* AssignVectorDatasetBuffer(VectorDatasetBuffer* e, VectorDatasetBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeVectorDatasetArray(VectorDatasetBuffer* e, OgdcDatasetVector* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagWillow* CopyRelRuleHandle(NativeBlock31* e, TagWillow* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRelRuleRange(NativeBlock31* e, UGRelRule* _First, UGRelRule* _Last)
	{
	}

	internal unsafe static void ResetRelRuleIterator(TwentyFourByteBlock087* e, RelRuleBuffer* other)
	{
	}

	internal unsafe static RelRuleBuffer* ConvertRelRuleProxy(TwentyFourByteBlock087* e, RelRuleBuffer* r)
	{
		return r;
	}

	internal unsafe static RelRuleBuffer* AssignRelRuleBuffer(RelRuleBuffer* e, RelRuleBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRelRuleArray(RelRuleBuffer* e, UGRelRule* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeSpruce* CopyDDRMasterHandle(DDRMasterSource* e, NodeSpruce* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveDDRMasterRange(DDRMasterSource* e, UGDDRMasterBase* * _First, UGDDRMasterBase* * _Last)
	{
	}

	internal unsafe static void ResetDDRMasterIterator(TwentyFourByteBlock040* e, DDRMasterBuffer* other)
	{
	}

	internal unsafe static DDRMasterBuffer* ConvertDDRMasterProxy(TwentyFourByteBlock040* e, DDRMasterBuffer* r)
	{
		return r;
	}

	internal unsafe static DDRMasterBuffer* AssignDDRMasterBuffer(DDRMasterBuffer* e, DDRMasterBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeDDRMasterArray(DDRMasterBuffer* e, UGDDRMasterBase* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeAspen* CopyRasterDatasetHandle(RasterDatasetSource* e, NodeAspen* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRasterDatasetRange(RasterDatasetSource* e, UGDatasetRaster* * _First, UGDatasetRaster* * _Last)
	{
	}

	internal unsafe static void ResetRasterDatasetIterator(TwentyFourByteBlock044* e, RasterDatasetBuffer* other)
	{
	}

	internal unsafe static RasterDatasetBuffer* ConvertRasterDatasetProxy(TwentyFourByteBlock044* e, RasterDatasetBuffer* r)
	{
		return r;
	}

	internal unsafe static RasterDatasetBuffer* AssignRasterDatasetBuffer(RasterDatasetBuffer* e, RasterDatasetBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRasterDatasetArray(RasterDatasetBuffer* e, UGDatasetRaster* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedJ(OwnedJ* e)
	{
		// Releases the pointer held in the first 8 bytes of e. e is not modified.
		delete((void*)(*(long*)e));
	}

	internal unsafe static OwnedJResult* ConvertOwnedJResult(OwnedJ* e, OwnedJResult* r)
	{
		return r;
	}

	internal unsafe static OwnedJResult* AssignOwnedJResult(OwnedJResult* e, OwnedJResult* r)
	{
		return r;
	}

	internal unsafe static CellHazel* CopyDsConnectionHandle(DsConnectionSource* e, CellHazel* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetDsConnectionIterator(TwentyFourByteBlock008* e, DsConnectionBuffer* other)
	{
	}

	internal unsafe static DsConnectionBuffer* ConvertDsConnectionProxy(TwentyFourByteBlock008* e, DsConnectionBuffer* r)
	{
		return r;
	}

	internal unsafe static DsConnectionBuffer* AssignDsConnectionBuffer(DsConnectionBuffer* e, DsConnectionBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeDsConnectionArray(DsConnectionBuffer* e, OgdcDsConnection* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static BinBirch* CopySectionTypeHandle(NativeBlock57* e, BinBirch* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveSectionTypeRange(NativeBlock57* e, UGRemapTable.SectionType* _First, UGRemapTable.SectionType* _Last)
	{
	}

	internal unsafe static void ResetSectionTypeIterator(TwentyFourByteBlock113* e, SectionTypeBuffer* other)
	{
	}

	internal unsafe static SectionTypeBuffer* ConvertSectionTypeProxy(TwentyFourByteBlock113* e, SectionTypeBuffer* r)
	{
		return r;
	}

	internal unsafe static SectionTypeBuffer* AssignSectionTypeBuffer(SectionTypeBuffer* e, SectionTypeBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeSectionTypeArray(SectionTypeBuffer* e, UGRemapTable.SectionType* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies the leading 8-byte field of e into r. GetGeoRegionPointers later reads that same
	/// field back as the array address.
	/// </summary>
	internal unsafe static Record8Bytes07* CopyGeoRegionHandle(GeoRegionSource* e, Record8Bytes07* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	/// <summary>
	/// Copies the same leading 8-byte field as CopyGeoRegionHandle, only into a differently typed
	/// record.
	/// </summary>
	internal unsafe static SlotMaple* CopyGeoRegionCollection(GeoRegionSource* e, SlotMaple* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveGeoRegionRange(GeoRegionSource* e, UGGeoRegion* * _First, UGGeoRegion* * _Last)
	{
	}

	internal unsafe static void ResetGeoRegionIterator(TwentyFourByteBlock056* e, GeoRegionBuffer* other)
	{
	}

	internal unsafe static GeoRegionBuffer* ConvertGeoRegionProxy(TwentyFourByteBlock056* e, GeoRegionBuffer* r)
	{
		return r;
	}

	internal unsafe static GeoRegionBuffer* AssignGeoRegionBuffer(GeoRegionBuffer* e, GeoRegionBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeGeoRegionArray(GeoRegionBuffer* e, UGGeoRegion* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeIris* CopyTObjErrorHandle(TObjErrorSource* e, NodeIris* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveTObjErrorRange(TObjErrorSource* e, TObjErrorEx* _First, TObjErrorEx* _Last)
	{
	}

	internal unsafe static void ResetTObjErrorIterator(TwentyFourByteBlock031* e, TObjErrorBuffer* other)
	{
	}

	internal unsafe static TObjErrorBuffer* ConvertTObjErrorProxy(TwentyFourByteBlock031* e, TObjErrorBuffer* r)
	{
		return r;
	}

	internal unsafe static TObjErrorBuffer* AssignTObjErrorBuffer(TObjErrorBuffer* e, TObjErrorBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeTObjErrorArray(TObjErrorBuffer* e, TObjErrorEx* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeJuniper* CopyRegionAttriHandle(RegionAttriSource* e, NodeJuniper* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRegionAttriRange(RegionAttriSource* e, TRegionAttri* _First, TRegionAttri* _Last)
	{
	}

	internal unsafe static void ResetRegionAttriIterator(TwentyFourByteBlock032* e, RegionAttriBuffer* other)
	{
	}

	internal unsafe static RegionAttriBuffer* ConvertRegionAttriProxy(TwentyFourByteBlock032* e, RegionAttriBuffer* r)
	{
		return r;
	}

	internal unsafe static RegionAttriBuffer* AssignRegionAttriBuffer(RegionAttriBuffer* e, RegionAttriBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRegionAttriArray(RegionAttriBuffer* e, TRegionAttri* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeLinden* CopyRegionAttriExHandle(RegionAttriExSource* e, NodeLinden* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ReserveRegionAttriExRange(RegionAttriExSource* e, TRegionAttriEx* _First, TRegionAttriEx* _Last)
	{
	}

	internal unsafe static void ResetRegionAttriExIterator(TwentyFourByteBlock033* e, RegionAttriExBuffer* other)
	{
	}

	internal unsafe static RegionAttriExBuffer* ConvertRegionAttriExProxy(TwentyFourByteBlock033* e, RegionAttriExBuffer* r)
	{
		return r;
	}

	internal unsafe static RegionAttriExBuffer* AssignRegionAttriExBuffer(RegionAttriExBuffer* e, RegionAttriExBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeRegionAttriExArray(RegionAttriExBuffer* e, TRegionAttriEx* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagDogwood* CopyMatrixHandle(NativeBlock14* e, TagDogwood* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetMatrixIterator(TwentyFourByteBlock070* e, MatrixBuffer* other)
	{
	}

	internal unsafe static MatrixBuffer* ConvertMatrixProxy(TwentyFourByteBlock070* e, MatrixBuffer* r)
	{
		return r;
	}

	internal unsafe static MatrixBuffer* AssignMatrixBuffer(MatrixBuffer* e, MatrixBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeMatrixArray(MatrixBuffer* e, UGMatrix* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellElm* CopyFoHandle(FoSource* e, CellElm* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetFoIterator(TwentyFourByteBlock005* e, FoBuffer* other)
	{
	}

	internal unsafe static FoBuffer* ConvertFoProxy(TwentyFourByteBlock005* e, FoBuffer* r)
	{
		return r;
	}

	internal unsafe static FoBuffer* AssignFoBuffer(FoBuffer* e, FoBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeFoArray(FoBuffer* e, Block32Item106* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellDogwood* CopyFmHandle(FmSource* e, CellDogwood* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static void ResetFmIterator(TwentyFourByteBlock004* e, FmBuffer* other)
	{
	}

	internal unsafe static FmBuffer* ConvertFmProxy(TwentyFourByteBlock004* e, FmBuffer* r)
	{
		return r;
	}

	internal unsafe static FmBuffer* AssignFmBuffer(FmBuffer* e, FmBuffer* r)
	{
		return r;
	}

	internal unsafe static void FreeFmArray(FmBuffer* e, DissolveHandle* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static byte* GetByteCursor(BinIris* e)
	{
		// The first 8 bytes of e hold a pointer. This reads that value and returns it as a byte
		// cursor, without checking it for null.
		return (byte*)(*(long*)e);
	}

	internal unsafe static void ReleaseNative(NativeReleaser* e)
	{
		adtn(e);
	}

	internal unsafe static UGGeoRegion* * GetGeoRegionPointers(Record8Bytes07* e)
	{
		// The first 8 bytes of the record hold the address of the region pointer array. This
		// returns that address as is.
		return (UGGeoRegion**)(*(long*)e);
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal unsafe static SByteBuffer* GetSelfSByteBuffer(SByteBuffer* e)
	{
		return e;
	}

	internal unsafe static void FreeSByteArray(SByteBuffer* e, sbyte* _Ptr, ulong _Count)
	{
		// One delete call frees the whole array, regardless of _Count.
		delete(_Ptr);
	}

	internal unsafe static ulong GetUIntMaxSize(NativeBlock67* e)
	{
		// Largest element count for 4-byte unsigned integers: 2^62 - 1, which is (2^64 - 1) / 4
		// rounded down. AllocateUIntArray rejects any count above this same value, so the two must
		// change together.
		return 4611686018427387903;
	}

	internal unsafe static void FreeUIntArray(IntAllocator* e, uint* _Ptr, ulong count)
	{
		// Frees the block returned by AllocateUIntArray. count is not consulted.
		delete(_Ptr);
	}

	/// <summary>
	/// No initialization is done. The same pointer is returned.
	/// </summary>
	internal unsafe static UIntVector* CreateUIntVector(UIntVector* e)
	{
		return e;
	}

	/// <summary>
	/// _Right is ignored, and e is returned unmodified.
	/// </summary>
	internal unsafe static UIntVector* AssignUIntVector(UIntVector* e, IntAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates room for _Count 4-byte unsigned integers and returns the block, or null. A count
	/// of zero returns null without allocating and without calling avsc, so callers must treat null
	/// as a valid empty buffer. The size limit is checked before the multiplication so the byte
	/// count can never overflow.
	/// </summary>
	internal unsafe static uint* AllocateUIntArray(UIntVector* e, ulong _Count)
	{
		void* r = null;
		// Zero skips both the size check and the allocation. r stays null, and that null is the
		// normal result for an empty array, not a failure.
		if (_Count != 0)
		{
			// 4611686018427387903 is 2^62 - 1, the largest count whose byte size (count * 4) still
			// fits in a ulong. For example, 2^62 - 1 elements need 2^64 - 4 bytes, which fits, but
			// 2^62 elements would need 2^64 bytes and wrap around to 0. This must stay equal to
			// GetUIntMaxSize.
			if (_Count > 4611686018427387903)
			{
				// avsc reports the oversized request through the native error routine. The method
				// still returns null afterwards, so a caller never receives a pointer to a block
				// smaller than it asked for.
				avsc();
				return null;
			}
			// The multiplication is safe here only because the check above caps _Count at 2^62 -
			// 1. For example, a count of 10 requests 40 bytes.
			r = @new(_Count * 4);
			// A null from the native allocator is reported through the same native error routine
			// as an oversized request, so both failures look the same to callers: avsc is called,
			// then null is returned.
			if (r == null)
			{
				avsc();
				return null;
			}
		}
		return (uint*)r;
	}

	/// <summary>
	/// _Al is ignored, and e is returned as is.
	/// </summary>
	internal unsafe static IntAllocator* AssignUIntBuffer(IntAllocator* e, IntAllocator* _Al)
	{
		return e;
	}

	internal unsafe static ulong GetDoubleMaxSize(NativeBlock56* e)
	{
		// Largest element count for 8-byte doubles: 2^61 - 1, which is (2^64 - 1) / 8 rounded
		// down. AllocateDoubleArray uses the same limit.
		return 2305843009213693951;
	}

	internal unsafe static DoubleAllocator* CreateDoubleBuffer(DoubleAllocator* e)
	{
		return e;
	}

	internal unsafe static void FreeDoubleArray(DoubleAllocator* e, double* _Ptr, ulong count)
	{
		// Frees the block returned by AllocateDoubleArray. count is not consulted.
		delete(_Ptr);
	}

	internal unsafe static DoubleAllocator2* CreateDoubleVector(DoubleAllocator2* e)
	{
		return e;
	}

	/// <summary>
	/// _Right is ignored, and e is returned unmodified.
	/// </summary>
	internal unsafe static DoubleAllocator2* AssignDoubleVector(DoubleAllocator2* e, DoubleAllocator* _Right)
	{
		return e;
	}

	/// <summary>
	/// Allocates room for _Count 8-byte doubles and returns the block, or null. It follows the same
	/// rules as AllocateUIntArray: zero gives null with no error, and an oversized count or a
	/// failed allocation calls avsc and returns null.
	/// </summary>
	internal unsafe static double* AllocateDoubleArray(DoubleAllocator2* e, ulong _Count)
	{
		void* r = null;
		// With a count of zero, r stays null and avsc is not called. Callers must accept a null
		// pointer for an empty double array.
		if (_Count != 0)
		{
			// 2305843009213693951 is 2^61 - 1, the largest count for which count * 8 fits in a
			// ulong. For example, 2^61 - 1 elements need 2^64 - 8 bytes, which fits, but 2^61
			// elements would wrap to 0. This must stay equal to GetDoubleMaxSize.
			if (_Count > 2305843009213693951)
			{
				avsc();
				return null;
			}
			// Eight bytes per element. A count of 3 requests 24 bytes. Overflow is ruled out by
			// the check above.
			r = @new(_Count * 8);
			// Allocation failure is reported once through avsc, and null is returned instead of an
			// unusable pointer.
			if (r == null)
			{
				avsc();
				return null;
			}
		}
		return (double*)r;
	}

	internal unsafe static DoubleAllocator* AssignDoubleBuffer(DoubleAllocator* e, DoubleAllocator* _Al)
	{
		return e;
	}

	internal unsafe static Record8Bytes23* CopyIntAllocatorHandle(NativeBlock61* e, Record8Bytes23* r)
	{
		*(long*)r = (*(long*)e);
		return r;
	}

	internal unsafe static ulong GetIntMaxSize(NativeBlock61* e)
	{
		// Same limit as GetUIntMaxSize, because int elements are also 4 bytes: 2^62 - 1.
		return 4611686018427387903;
	}

	internal unsafe static IntAllocatorRebind* CreateIntBuffer(IntAllocatorRebind* e)
	{
		return e;
	}

	internal unsafe static void FreeIntArray(IntAllocatorRebind* e, int* _Ptr, ulong count)
	{
		// One delete call frees the whole block, regardless of count.
		delete(_Ptr);
	}

	internal unsafe static IntAllocator2* CreateIntVector(IntAllocator2* e)
	{
		return e;
	}

	/// <summary>
	/// _Right is ignored, and e is returned unmodified.
	/// </summary>
	internal unsafe static IntAllocator2* AssignIntVector(IntAllocator2* e, IntAllocatorRebind* _Right)
	{
		return e;
	}
}
