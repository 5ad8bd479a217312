/*
 * Gives raw-pointer helpers for container storage whose memory is laid out by native code. Most
 * element types get the same group of methods. A Copy method moves the leading 8-byte pointer
 * field of one struct into another. Convert and Assign methods return one of their pointer
 * arguments unchanged, Reserve and Reset methods do no work, and a Free method passes the array
 * address to the native delete. ReleaseOwned methods delete the pointer stored at the start of an
 * owner struct. The uint and double Allocate methods check the count against a size limit,
 * allocate through @new, and on failure call avsc and return null.
 */
using System.Runtime.InteropServices;
using System.Security;
using CppStandardLib;
using GeoCore;
using NativeInterop;

internal partial class Module1
{
	/// <summary>
	/// Native release entry point that every Free method and every ReleaseOwned method calls with a
	/// raw address. Cdecl has the caller clean up the arguments, which matches a plain C-style
	/// export. SetLastError = true makes the marshaller save the native last-error code after each
	/// call, where Marshal.GetLastWin32Error can read it. SuppressUnmanagedCodeSecurity removes the
	/// runtime's unmanaged-code permission demand from each call.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("SuperMap.Data.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal extern unsafe static void delete(void* p0);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("SuperMap.Data.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal extern static void avsc();

	/// <summary>
	/// Releases an array of UGDatasetInfo by handing its base address to delete, without reading
	/// self. The block is released through that one address, so _Ptr should be the exact address
	/// the block was allocated at, not a pointer into its middle.
	/// </summary>
	internal unsafe static void FreeDatasetInfoArray(DatasetInfoAllocatorRebind* self, UGDatasetInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies only the first 8 bytes of self, one pointer-sized field, into result and returns result. Any bytes
	/// beyond the first 8 are not copied.
	/// </summary>
	internal unsafe static CellFir* CopyDatasetInfoHandle(BandInfoAllocatorTraits* self, CellFir* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	/// <summary>
	/// The body is empty, so neither self nor other is read or written, and calling it leaves both
	/// blocks as they were.
	/// </summary>
	internal unsafe static void ResetBandInfoIterator(TwentyFourByteBlock006* self, BandInfoAllocatorRebind* other)
	{
	}

	/// <summary>
	/// Returns result unchanged. No conversion takes place, and self is not read.
	/// </summary>
	internal unsafe static BandInfoAllocatorRebind* ConvertBandInfoProxy(TwentyFourByteBlock006* self, BandInfoAllocatorRebind* result)
	{
		return result;
	}

	/// <summary>
	/// Assignment is a no-op that returns result. Neither buffer is modified.
	/// </summary>
	internal unsafe static BandInfoAllocatorRebind* AssignBandInfoBuffer(BandInfoAllocatorRebind* self, BandInfoAllocatorRebind* result)
	{
		return result;
	}

	/// <summary>
	/// Uses the same release path as FreeDatasetInfoArray, here for OgdcBandInfo elements: one
	/// delete on the base address, and self is not read.
	/// </summary>
	internal unsafe static void FreeBandInfoArray(BandInfoAllocatorRebind* self, OgdcBandInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Writes exactly one 8-byte value. If self starts with pointer P, the first 8 bytes of result
	/// become P and any later bytes of result keep what they held. Both structs need at least 8
	/// accessible bytes, because the read and the write are not checked.
	/// </summary>
	internal unsafe static NodePine* CopyBandInfoHandle(BandInfoSource* self, NodePine* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetUGBandIterator(TwentyFourByteBlock037* self, UGBandBuffer* other)
	{
	}

	/// <summary>
	/// Because the result pointer is handed back as is, chaining this into AssignUGBandBuffer ends
	/// with the same UGBandBuffer address the caller started with. No UGBandBuffer bytes change
	/// along the way.
	/// </summary>
	internal unsafe static UGBandBuffer* ConvertUGBandProxy(TwentyFourByteBlock037* self, UGBandBuffer* result)
	{
		return result;
	}

	internal unsafe static UGBandBuffer* AssignUGBandBuffer(UGBandBuffer* self, UGBandBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeUGBandArray(UGBandBuffer* self, UGBandInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// NativeBlock19 and TagIris are separate types, so the copy depends on both keeping the shared
	/// pointer at offset zero. If a layout change in either one moved that first field, this would
	/// copy the wrong bytes.
	/// </summary>
	internal unsafe static TagIris* CopyUGBandHandle(NativeBlock19* self, TagIris* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetNetCdfDimIterator(TwentyFourByteBlock075* self, DimAllocator* other)
	{
	}

	internal unsafe static DimAllocator* ConvertNetCdfDimProxy(TwentyFourByteBlock075* self, DimAllocator* result)
	{
		return result;
	}

	internal unsafe static DimAllocator* AssignNetCdfDimBuffer(DimAllocator* self, DimAllocator* result)
	{
		return result;
	}

	internal unsafe static void FreeNetCdfDimArray(DimAllocator* self, UGNetCDFDim* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneRowan* CopyNetCdfDimHandle(NativeBlock50* self, LaneRowan* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetTimeConditionIterator(TwentyFourByteBlock106* self, TimeConditionAllocatorRebind* other)
	{
	}

	/// <summary>
	/// Returns result without reading self, so result must already point to a usable
	/// TimeConditionAllocatorRebind. A null result comes back as null.
	/// </summary>
	internal unsafe static TimeConditionAllocatorRebind* ConvertTimeConditionProxy(TwentyFourByteBlock106* self, TimeConditionAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static TimeConditionAllocatorRebind* AssignTimeConditionBuffer(TimeConditionAllocatorRebind* self, TimeConditionAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeTimeConditionArray(TimeConditionAllocatorRebind* self, UGTimeCondition* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneAspen* CopyTimeConditionHandle(NativeBlock55* self, LaneAspen* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	/// <summary>
	/// The body is empty, so no memory is reserved and nothing between _First and _Last is read or
	/// written. Any storage the caller needs has to come from an allocation made elsewhere.
	/// </summary>
	internal unsafe static void ReserveLongRange(NativeBlock55* self, long* _First, long* _Last)
	{
	}

	internal unsafe static void ResetLongIterator(TwentyFourByteBlock111* self, LongBuffer* other)
	{
	}

	internal unsafe static LongBuffer* ConvertLongProxy(TwentyFourByteBlock111* self, LongBuffer* result)
	{
		return result;
	}

	internal unsafe static LongBuffer* AssignLongBuffer(LongBuffer* self, LongBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// For a long* array the block holds the values themselves. One delete on _Ptr releases all of
	/// them at once, and nothing is written back into self.
	/// </summary>
	internal unsafe static void FreeLongArray(LongBuffer* self, long* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static SlotNutmeg* CopyGeometryHandle(GeometrySource* self, SlotNutmeg* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveGeometryRange(GeometrySource* self, UGGeometry* * _First, UGGeometry* * _Last)
	{
	}

	internal unsafe static void ResetGeometryIterator(TwentyFourByteBlock057* self, GeometryAllocator2* other)
	{
	}

	internal unsafe static GeometryAllocator2* ConvertGeometryProxy(TwentyFourByteBlock057* self, GeometryAllocator2* result)
	{
		return result;
	}

	internal unsafe static GeometryAllocator2* AssignGeometryBuffer(GeometryAllocator2* self, GeometryAllocator2* result)
	{
		return result;
	}

	/// <summary>
	/// _Ptr is an array of UGGeometry pointers. Only the address of that array goes to delete. The
	/// UGGeometry objects its entries point to are neither visited nor released by this method.
	/// </summary>
	internal unsafe static void FreeGeometryArray(GeometryAllocator2* self, UGGeometry* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagGorse* CopyModifyFieldHandle(NativeBlock17* self, TagGorse* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveModifyFieldRange(NativeBlock17* self, UGModifyFieldInfo* * _First, UGModifyFieldInfo* * _Last)
	{
	}

	internal unsafe static void ResetModifyFieldIterator(TwentyFourByteBlock073* self, FieldInfoPtrAllocator* other)
	{
	}

	internal unsafe static FieldInfoPtrAllocator* ConvertModifyFieldProxy(TwentyFourByteBlock073* self, FieldInfoPtrAllocator* result)
	{
		return result;
	}

	internal unsafe static FieldInfoPtrAllocator* AssignModifyFieldBuffer(FieldInfoPtrAllocator* self, FieldInfoPtrAllocator* result)
	{
		return result;
	}

	/// <summary>
	/// Like FreeGeometryArray, this releases only the array of UGModifyFieldInfo pointers. The
	/// UGModifyFieldInfo objects those entries point to are not reached from here.
	/// </summary>
	internal unsafe static void FreeModifyFieldArray(FieldInfoPtrAllocator* self, UGModifyFieldInfo* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static SlotIris* CopyFeatureHandle(FeatureSource* self, SlotIris* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveFeatureRange(FeatureSource* self, UGFeature* * _First, UGFeature* * _Last)
	{
	}

	internal unsafe static void ResetFeatureIterator(TwentyFourByteBlock053* self, FeatureAllocatorRebind* other)
	{
	}

	internal unsafe static FeatureAllocatorRebind* ConvertFeatureProxy(TwentyFourByteBlock053* self, FeatureAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static FeatureAllocatorRebind* AssignFeatureBuffer(FeatureAllocatorRebind* self, FeatureAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeFeatureArray(FeatureAllocatorRebind* self, UGFeature* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagHazel* CopyModifyInfoHandle(NativeBlock18* self, TagHazel* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveModifyInfoRange(NativeBlock18* self, UGModifyInfo* * _First, UGModifyInfo* * _Last)
	{
	}

	internal unsafe static void ResetModifyInfoIterator(TwentyFourByteBlock074* self, ModifyInfoAllocatorRebind* other)
	{
	}

	internal unsafe static ModifyInfoAllocatorRebind* ConvertModifyInfoProxy(TwentyFourByteBlock074* self, ModifyInfoAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static ModifyInfoAllocatorRebind* AssignModifyInfoBuffer(ModifyInfoAllocatorRebind* self, ModifyInfoAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeModifyInfoArray(ModifyInfoAllocatorRebind* self, UGModifyInfo* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedA(NodeSetOwner* self)
	{
		// self holds an owning pointer in its first 8 bytes. That pointer is released with the native
		// delete, and self itself is left untouched, so the stored value is stale afterwards. It must
		// not be released a second time.
		delete((void*)(*(long*)self));
	}

	/// <summary>
	/// Does not read self or touch the owned pointer in it. Calling it before or after
	/// ReleaseOwnedA therefore has no effect on that pointer, and result is returned as given.
	/// </summary>
	internal unsafe static NodeSetAllocatorRebind* ConvertOwnedAResult(NodeSetOwner* self, NodeSetAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static NodeSetAllocatorRebind* AssignOwnedAResult(NodeSetAllocatorRebind* self, NodeSetAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static NodeQuince* CopyBulkAddHandle(BulkAddSource* self, NodeQuince* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveBulkAddRange(BulkAddSource* self, UGBulkAddInfo* _First, UGBulkAddInfo* _Last)
	{
	}

	internal unsafe static void ResetBulkAddIterator(TwentyFourByteBlock038* self, BulkAddAllocatorRebind* other)
	{
	}

	internal unsafe static BulkAddAllocatorRebind* ConvertBulkAddProxy(TwentyFourByteBlock038* self, BulkAddAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static BulkAddAllocatorRebind* AssignBulkAddBuffer(BulkAddAllocatorRebind* self, BulkAddAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeBulkAddArray(BulkAddAllocatorRebind* self, UGBulkAddInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Although its parameter type is BulkAddAllocatorTraits, this copies the same leading 8 bytes
	/// into a CellTeak as the other Copy methods do. The source only needs a pointer-sized first
	/// field.
	/// </summary>
	internal unsafe static CellTeak* CopyRect2DHandle(BulkAddAllocatorTraits* self, CellTeak* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetRect2DIterator(TwentyFourByteBlock019* self, Rect2DAllocatorRebind* other)
	{
	}

	internal unsafe static Rect2DAllocatorRebind* ConvertRect2DProxy(TwentyFourByteBlock019* self, Rect2DAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static Rect2DAllocatorRebind* AssignRect2DBuffer(Rect2DAllocatorRebind* self, Rect2DAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeRect2DArray(Rect2DAllocatorRebind* self, OgdcRect2D* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellAlder* CopyMrHandle(MrSource* self, CellAlder* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveMrRange(MrSource* self, Block32Item002* * _First, Block32Item002* * _Last)
	{
	}

	internal unsafe static void ResetMrIterator(TwentyFourByteBlock001* self, MrBuffer* other)
	{
	}

	internal unsafe static MrBuffer* ConvertMrProxy(TwentyFourByteBlock001* self, MrBuffer* result)
	{
		return result;
	}

	internal unsafe static MrBuffer* AssignMrBuffer(MrBuffer* self, MrBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// Releases only the array of Block32Item002 pointers. The blocks those entries refer to are
	/// left as they are.
	/// </summary>
	internal unsafe static void FreeMrArray(MrBuffer* self, Block32Item002* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedB(OwnedB* self)
	{
		// Releases the pointer stored in the first 8 bytes of self. The stored value is not cleared
		// afterwards, so calling this twice would release the same block twice.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedBResult* ConvertOwnedBResult(OwnedB* self, OwnedBResult* result)
	{
		return result;
	}

	internal unsafe static OwnedBResult* AssignOwnedBResult(OwnedBResult* self, OwnedBResult* result)
	{
		return result;
	}

	internal unsafe static void ReleaseOwnedC(LinkNodeOwner* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static LinkNodeAllocatorRebind* ConvertOwnedCResult(LinkNodeOwner* self, LinkNodeAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static LinkNodeAllocatorRebind* AssignOwnedCResult(LinkNodeAllocatorRebind* self, LinkNodeAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static TagBirch* CopyLogItemHandle(NativeBlock12* self, TagBirch* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetLogItemIterator(TwentyFourByteBlock068* self, LogItemAllocatorRebind* other)
	{
	}

	internal unsafe static LogItemAllocatorRebind* ConvertLogItemProxy(TwentyFourByteBlock068* self, LogItemAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static LogItemAllocatorRebind* AssignLogItemBuffer(LogItemAllocatorRebind* self, LogItemAllocatorRebind* result)
	{
		return result;
	}

	internal unsafe static void FreeLogItemArray(LogItemAllocatorRebind* self, UGLogItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedD(Block16Record07* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedDResult* ConvertOwnedDResult(Block16Record07* self, OwnedDResult* result)
	{
		return result;
	}

	internal unsafe static OwnedDResult* AssignOwnedDResult(OwnedDResult* self, OwnedDResult* result)
	{
		return result;
	}

	internal unsafe static void ReleaseOwnedE(Block16Record04* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedEResult* ConvertOwnedEResult(Block16Record04* self, OwnedEResult* result)
	{
		return result;
	}

	internal unsafe static OwnedEResult* AssignOwnedEResult(OwnedEResult* self, OwnedEResult* result)
	{
		return result;
	}

	internal unsafe static NodeRowan* CopyTreeNodeHandle(TreeNodeSource* self, NodeRowan* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveTreeNodeRange(TreeNodeSource* self, UGDBRTreeNodeItem* _First, UGDBRTreeNodeItem* _Last)
	{
	}

	internal unsafe static void ResetTreeNodeIterator(TwentyFourByteBlock039* self, TreeNodeBuffer* other)
	{
	}

	internal unsafe static TreeNodeBuffer* ConvertTreeNodeProxy(TwentyFourByteBlock039* self, TreeNodeBuffer* result)
	{
		return result;
	}

	internal unsafe static TreeNodeBuffer* AssignTreeNodeBuffer(TreeNodeBuffer* self, TreeNodeBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeTreeNodeArray(TreeNodeBuffer* self, UGDBRTreeNodeItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// A shallow copy: only the pointer value moves, not the data it points to. Afterwards TagElm
	/// and NativeBlock15 hold the same address, so once one of them is used to release that memory,
	/// the other holds a released address.
	/// </summary>
	internal unsafe static TagElm* CopyMaybeHandle(NativeBlock15* self, TagElm* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetMaybeIterator(TwentyFourByteBlock071* self, MaybeBuffer* other)
	{
	}

	internal unsafe static MaybeBuffer* ConvertMaybeProxy(TwentyFourByteBlock071* self, MaybeBuffer* result)
	{
		return result;
	}

	internal unsafe static MaybeBuffer* AssignMaybeBuffer(MaybeBuffer* self, MaybeBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeMaybeArray(MaybeBuffer* self, UGMaybeItem* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static SlotAlder* CopyDatasetVectorHandle(DatasetVectorSource* self, SlotAlder* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveDatasetVectorRange(DatasetVectorSource* self, UGDatasetVector* * _First, UGDatasetVector* * _Last)
	{
	}

	internal unsafe static void ResetDatasetVectorIterator(TwentyFourByteBlock045* self, DatasetVectorBuffer* other)
	{
	}

	internal unsafe static DatasetVectorBuffer* ConvertDatasetVectorProxy(TwentyFourByteBlock045* self, DatasetVectorBuffer* result)
	{
		return result;
	}

	internal unsafe static DatasetVectorBuffer* AssignDatasetVectorBuffer(DatasetVectorBuffer* self, DatasetVectorBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeDatasetVectorArray(DatasetVectorBuffer* self, UGDatasetVector* * _Ptr, ulong _Count)
	{
		// The array holds UGDatasetVector pointers, and only the array goes to delete. Each
		// UGDatasetVector referenced by an entry stays as it was.
		delete(_Ptr);
	}

	internal unsafe static NodeTeak* CopyDataSourceHandle(DataSourceSource* self, NodeTeak* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveDataSourceRange(DataSourceSource* self, UGDataSource* * _First, UGDataSource* * _Last)
	{
	}

	internal unsafe static void ResetDataSourceIterator(TwentyFourByteBlock041* self, DataSourceBuffer* other)
	{
	}

	internal unsafe static DataSourceBuffer* ConvertDataSourceProxy(TwentyFourByteBlock041* self, DataSourceBuffer* result)
	{
		return result;
	}

	internal unsafe static DataSourceBuffer* AssignDataSourceBuffer(DataSourceBuffer* self, DataSourceBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeDataSourceArray(DataSourceBuffer* self, UGDataSource* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagTeak* CopyRecordsetHandle(NativeBlock30* self, TagTeak* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRecordsetRange(NativeBlock30* self, UGC.UGRecordset* * _First, UGC.UGRecordset* * _Last)
	{
	}

	internal unsafe static void ResetRecordsetIterator(TwentyFourByteBlock086* self, RecordsetBuffer* other)
	{
	}

	internal unsafe static RecordsetBuffer* ConvertRecordsetProxy(TwentyFourByteBlock086* self, RecordsetBuffer* result)
	{
		return result;
	}

	internal unsafe static RecordsetBuffer* AssignRecordsetBuffer(RecordsetBuffer* self, RecordsetBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeRecordsetArray(RecordsetBuffer* self, UGC.UGRecordset* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneWillow* CopyHistoryHandle(NativeBlock53* self, LaneWillow* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveHistoryRange(NativeBlock53* self, ValidDataHistory* _First, ValidDataHistory* _Last)
	{
	}

	internal unsafe static void ResetHistoryIterator(TwentyFourByteBlock109* self, HistoryBuffer* other)
	{
	}

	internal unsafe static HistoryBuffer* ConvertHistoryProxy(TwentyFourByteBlock109* self, HistoryBuffer* result)
	{
		return result;
	}

	internal unsafe static HistoryBuffer* AssignHistoryBuffer(HistoryBuffer* self, HistoryBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeHistoryArray(HistoryBuffer* self, ValidDataHistory* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the address it was given, so the result aliases self and is null exactly when self
	/// is null.
	/// </summary>
	internal unsafe static SelfHandle* GetSelfHandle(SelfHandle* self)
	{
		return self;
	}

	internal unsafe static void ReleaseOwnedF(OwnedF* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static TagOak* CopyPaletteEntryHandle(NativeBlock24* self, TagOak* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReservePaletteEntryRange(NativeBlock24* self, UGPalette.UGPaletteEntry* _First, UGPalette.UGPaletteEntry* _Last)
	{
	}

	internal unsafe static void ResetPaletteEntryIterator(TwentyFourByteBlock080* self, PaletteEntryBuffer* other)
	{
	}

	internal unsafe static PaletteEntryBuffer* ConvertPaletteEntryProxy(TwentyFourByteBlock080* self, PaletteEntryBuffer* result)
	{
		return result;
	}

	internal unsafe static PaletteEntryBuffer* AssignPaletteEntryBuffer(PaletteEntryBuffer* self, PaletteEntryBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreePaletteEntryArray(PaletteEntryBuffer* self, UGPalette.UGPaletteEntry* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellSpruce* CopyRasterBlockHandle(RasterBlockSource* self, CellSpruce* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRasterBlockRange(RasterBlockSource* self, OgdcRasterBlock* * _First, OgdcRasterBlock* * _Last)
	{
	}

	internal unsafe static void ResetRasterBlockIterator(TwentyFourByteBlock018* self, RasterBlockBuffer* other)
	{
	}

	internal unsafe static RasterBlockBuffer* ConvertRasterBlockProxy(TwentyFourByteBlock018* self, RasterBlockBuffer* result)
	{
		return result;
	}

	internal unsafe static RasterBlockBuffer* AssignRasterBlockBuffer(RasterBlockBuffer* self, RasterBlockBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// Only the pointer array is deleted. As far as this method is concerned, the OgdcRasterBlock
	/// objects behind those pointers stay allocated.
	/// </summary>
	internal unsafe static void FreeRasterBlockArray(RasterBlockBuffer* self, OgdcRasterBlock* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedG(Block16Record01* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedGResult* ConvertOwnedGResult(Block16Record01* self, OwnedGResult* result)
	{
		return result;
	}

	internal unsafe static OwnedGResult* AssignOwnedGResult(OwnedGResult* self, OwnedGResult* result)
	{
		return result;
	}

	internal unsafe static SlotQuince* CopyImgBlocksHandle(NativeBlock04* self, SlotQuince* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetImgBlocksIterator(TwentyFourByteBlock060* self, ImgBlocksBuffer* other)
	{
	}

	internal unsafe static ImgBlocksBuffer* ConvertImgBlocksProxy(TwentyFourByteBlock060* self, ImgBlocksBuffer* result)
	{
		return result;
	}

	internal unsafe static ImgBlocksBuffer* AssignImgBlocksBuffer(ImgBlocksBuffer* self, ImgBlocksBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeImgBlocksArray(ImgBlocksBuffer* self, UGImgBlocksManager* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedH(OwnedH* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedHResult* ConvertOwnedHResult(OwnedH* self, OwnedHResult* result)
	{
		return result;
	}

	internal unsafe static OwnedHResult* AssignOwnedHResult(OwnedHResult* self, OwnedHResult* result)
	{
		return result;
	}

	internal unsafe static TagNutmeg* CopyOpenedImagePluginHandle(NativeBlock23* self, TagNutmeg* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveOpenedImagePluginRange(NativeBlock23* self, UGOpenedImagePlugin* * _First, UGOpenedImagePlugin* * _Last)
	{
	}

	internal unsafe static void ResetOpenedImagePluginIterator(TwentyFourByteBlock079* self, OpenedImagePluginBuffer* other)
	{
	}

	internal unsafe static OpenedImagePluginBuffer* ConvertOpenedImagePluginProxy(TwentyFourByteBlock079* self, OpenedImagePluginBuffer* result)
	{
		return result;
	}

	internal unsafe static OpenedImagePluginBuffer* AssignOpenedImagePluginBuffer(OpenedImagePluginBuffer* self, OpenedImagePluginBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// Releases the array of UGOpenedImagePlugin pointers as a single block. The plugins referenced
	/// by its entries are not passed to delete here.
	/// </summary>
	internal unsafe static void FreeOpenedImagePluginArray(OpenedImagePluginBuffer* self, UGOpenedImagePlugin* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedI(OwnedI* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedIResult* ConvertOwnedIResult(OwnedI* self, OwnedIResult* result)
	{
		return result;
	}

	internal unsafe static OwnedIResult* AssignOwnedIResult(OwnedIResult* self, OwnedIResult* result)
	{
		return result;
	}

	internal unsafe static NodeHazel* CopyRasterCollectionErrorHandle(RasterCollectionErrorSource* self, NodeHazel* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetRasterCollectionErrorIterator(TwentyFourByteBlock030* self, RasterCollectionErrorBuffer* other)
	{
	}

	internal unsafe static RasterCollectionErrorBuffer* ConvertRasterCollectionErrorProxy(TwentyFourByteBlock030* self, RasterCollectionErrorBuffer* result)
	{
		return result;
	}

	internal unsafe static RasterCollectionErrorBuffer* AssignRasterCollectionErrorBuffer(RasterCollectionErrorBuffer* self, RasterCollectionErrorBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeRasterCollectionErrorArray(RasterCollectionErrorBuffer* self, RasterCollectionErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneSpruce* CopyTopoDTPricisionHandle(NativeBlock51* self, LaneSpruce* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveTopoDTPricisionRange(NativeBlock51* self, UGTopoDTPricision* _First, UGTopoDTPricision* _Last)
	{
	}

	internal unsafe static void ResetTopoDTPricisionIterator(TwentyFourByteBlock107* self, TopoDTPricisionBuffer* other)
	{
	}

	internal unsafe static TopoDTPricisionBuffer* ConvertTopoDTPricisionProxy(TwentyFourByteBlock107* self, TopoDTPricisionBuffer* result)
	{
		return result;
	}

	internal unsafe static TopoDTPricisionBuffer* AssignTopoDTPricisionBuffer(TopoDTPricisionBuffer* self, TopoDTPricisionBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeTopoDTPricisionArray(TopoDTPricisionBuffer* self, UGTopoDTPricision* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static LaneTeak* CopyTopoRuleHandle(NativeBlock52* self, LaneTeak* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveTopoRuleRange(NativeBlock52* self, UGTopoRule* _First, UGTopoRule* _Last)
	{
	}

	internal unsafe static void ResetTopoRuleIterator(TwentyFourByteBlock108* self, TopoRuleBuffer* other)
	{
	}

	internal unsafe static TopoRuleBuffer* ConvertTopoRuleProxy(TwentyFourByteBlock108* self, TopoRuleBuffer* result)
	{
		return result;
	}

	internal unsafe static TopoRuleBuffer* AssignTopoRuleBuffer(TopoRuleBuffer* self, TopoRuleBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeTopoRuleArray(TopoRuleBuffer* self, UGTopoRule* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellGorse* CopyVectorDatasetHandle(VectorDatasetSource* self, CellGorse* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveVectorDatasetRange(VectorDatasetSource* self, OgdcDatasetVector* * _First, OgdcDatasetVector* * _Last)
	{
	}

	internal unsafe static void ResetVectorDatasetIterator(TwentyFourByteBlock007* self, VectorDatasetBuffer* other)
	{
	}

	internal unsafe static VectorDatasetBuffer* ConvertVectorDatasetProxy(TwentyFourByteBlock007* self, VectorDatasetBuffer* result)
	{
		return result;
	}

	internal unsafe static VectorDatasetBuffer* AssignVectorDatasetBuffer(VectorDatasetBuffer* self, VectorDatasetBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// As with the other pointer-array Free methods, only the OgdcDatasetVector pointer array is
	/// released, and each pointed-to dataset is left alone.
	/// </summary>
	internal unsafe static void FreeVectorDatasetArray(VectorDatasetBuffer* self, OgdcDatasetVector* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagWillow* CopyRelRuleHandle(NativeBlock31* self, TagWillow* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRelRuleRange(NativeBlock31* self, UGRelRule* _First, UGRelRule* _Last)
	{
	}

	internal unsafe static void ResetRelRuleIterator(TwentyFourByteBlock087* self, RelRuleBuffer* other)
	{
	}

	internal unsafe static RelRuleBuffer* ConvertRelRuleProxy(TwentyFourByteBlock087* self, RelRuleBuffer* result)
	{
		return result;
	}

	internal unsafe static RelRuleBuffer* AssignRelRuleBuffer(RelRuleBuffer* self, RelRuleBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeRelRuleArray(RelRuleBuffer* self, UGRelRule* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeSpruce* CopyDDRMasterHandle(DDRMasterSource* self, NodeSpruce* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveDDRMasterRange(DDRMasterSource* self, UGDDRMasterBase* * _First, UGDDRMasterBase* * _Last)
	{
	}

	internal unsafe static void ResetDDRMasterIterator(TwentyFourByteBlock040* self, DDRMasterBuffer* other)
	{
	}

	internal unsafe static DDRMasterBuffer* ConvertDDRMasterProxy(TwentyFourByteBlock040* self, DDRMasterBuffer* result)
	{
		return result;
	}

	internal unsafe static DDRMasterBuffer* AssignDDRMasterBuffer(DDRMasterBuffer* self, DDRMasterBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeDDRMasterArray(DDRMasterBuffer* self, UGDDRMasterBase* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeAspen* CopyRasterDatasetHandle(RasterDatasetSource* self, NodeAspen* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRasterDatasetRange(RasterDatasetSource* self, UGDatasetRaster* * _First, UGDatasetRaster* * _Last)
	{
	}

	internal unsafe static void ResetRasterDatasetIterator(TwentyFourByteBlock044* self, RasterDatasetBuffer* other)
	{
	}

	internal unsafe static RasterDatasetBuffer* ConvertRasterDatasetProxy(TwentyFourByteBlock044* self, RasterDatasetBuffer* result)
	{
		return result;
	}

	internal unsafe static RasterDatasetBuffer* AssignRasterDatasetBuffer(RasterDatasetBuffer* self, RasterDatasetBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// _Ptr is an array of UGDatasetRaster pointers. One delete releases that array, and the
	/// rasters it refers to are not visited.
	/// </summary>
	internal unsafe static void FreeRasterDatasetArray(RasterDatasetBuffer* self, UGDatasetRaster* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static void ReleaseOwnedJ(OwnedJ* self)
	{
		// Releases the pointer held in the first 8 bytes of self. self is not modified.
		delete((void*)(*(long*)self));
	}

	internal unsafe static OwnedJResult* ConvertOwnedJResult(OwnedJ* self, OwnedJResult* result)
	{
		return result;
	}

	internal unsafe static OwnedJResult* AssignOwnedJResult(OwnedJResult* self, OwnedJResult* result)
	{
		return result;
	}

	internal unsafe static CellHazel* CopyDsConnectionHandle(DsConnectionSource* self, CellHazel* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetDsConnectionIterator(TwentyFourByteBlock008* self, DsConnectionBuffer* other)
	{
	}

	internal unsafe static DsConnectionBuffer* ConvertDsConnectionProxy(TwentyFourByteBlock008* self, DsConnectionBuffer* result)
	{
		return result;
	}

	internal unsafe static DsConnectionBuffer* AssignDsConnectionBuffer(DsConnectionBuffer* self, DsConnectionBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeDsConnectionArray(DsConnectionBuffer* self, OgdcDsConnection* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static BinBirch* CopySectionTypeHandle(NativeBlock57* self, BinBirch* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveSectionTypeRange(NativeBlock57* self, UGRemapTable.SectionType* _First, UGRemapTable.SectionType* _Last)
	{
	}

	internal unsafe static void ResetSectionTypeIterator(TwentyFourByteBlock113* self, SectionTypeBuffer* other)
	{
	}

	internal unsafe static SectionTypeBuffer* ConvertSectionTypeProxy(TwentyFourByteBlock113* self, SectionTypeBuffer* result)
	{
		return result;
	}

	internal unsafe static SectionTypeBuffer* AssignSectionTypeBuffer(SectionTypeBuffer* self, SectionTypeBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeSectionTypeArray(SectionTypeBuffer* self, UGRemapTable.SectionType* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Copies the leading 8-byte field of self into result. GetGeoRegionPointers later reads that same
	/// field back as the array address.
	/// </summary>
	internal unsafe static Record8Bytes07* CopyGeoRegionHandle(GeoRegionSource* self, Record8Bytes07* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	/// <summary>
	/// Reads the same leading field of GeoRegionSource as CopyGeoRegionHandle but stores it in a
	/// SlotMaple, so both copies hold the same pointer value. GetGeoRegionPointers reads a
	/// Record8Bytes07, not a SlotMaple.
	/// </summary>
	internal unsafe static SlotMaple* CopyGeoRegionCollection(GeoRegionSource* self, SlotMaple* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveGeoRegionRange(GeoRegionSource* self, UGGeoRegion* * _First, UGGeoRegion* * _Last)
	{
	}

	internal unsafe static void ResetGeoRegionIterator(TwentyFourByteBlock056* self, GeoRegionBuffer* other)
	{
	}

	internal unsafe static GeoRegionBuffer* ConvertGeoRegionProxy(TwentyFourByteBlock056* self, GeoRegionBuffer* result)
	{
		return result;
	}

	internal unsafe static GeoRegionBuffer* AssignGeoRegionBuffer(GeoRegionBuffer* self, GeoRegionBuffer* result)
	{
		return result;
	}

	/// <summary>
	/// Releases only the array of UGGeoRegion pointers. If _Ptr is the address GetGeoRegionPointers
	/// handed out, that address, and any Record8Bytes07 still holding it, refers to released memory
	/// after this call.
	/// </summary>
	internal unsafe static void FreeGeoRegionArray(GeoRegionBuffer* self, UGGeoRegion* * _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeIris* CopyTObjErrorHandle(TObjErrorSource* self, NodeIris* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveTObjErrorRange(TObjErrorSource* self, TObjErrorEx* _First, TObjErrorEx* _Last)
	{
	}

	internal unsafe static void ResetTObjErrorIterator(TwentyFourByteBlock031* self, TObjErrorBuffer* other)
	{
	}

	internal unsafe static TObjErrorBuffer* ConvertTObjErrorProxy(TwentyFourByteBlock031* self, TObjErrorBuffer* result)
	{
		return result;
	}

	internal unsafe static TObjErrorBuffer* AssignTObjErrorBuffer(TObjErrorBuffer* self, TObjErrorBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeTObjErrorArray(TObjErrorBuffer* self, TObjErrorEx* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeJuniper* CopyRegionAttriHandle(RegionAttriSource* self, NodeJuniper* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRegionAttriRange(RegionAttriSource* self, TRegionAttri* _First, TRegionAttri* _Last)
	{
	}

	internal unsafe static void ResetRegionAttriIterator(TwentyFourByteBlock032* self, RegionAttriBuffer* other)
	{
	}

	internal unsafe static RegionAttriBuffer* ConvertRegionAttriProxy(TwentyFourByteBlock032* self, RegionAttriBuffer* result)
	{
		return result;
	}

	internal unsafe static RegionAttriBuffer* AssignRegionAttriBuffer(RegionAttriBuffer* self, RegionAttriBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeRegionAttriArray(RegionAttriBuffer* self, TRegionAttri* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static NodeLinden* CopyRegionAttriExHandle(RegionAttriExSource* self, NodeLinden* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ReserveRegionAttriExRange(RegionAttriExSource* self, TRegionAttriEx* _First, TRegionAttriEx* _Last)
	{
	}

	internal unsafe static void ResetRegionAttriExIterator(TwentyFourByteBlock033* self, RegionAttriExBuffer* other)
	{
	}

	internal unsafe static RegionAttriExBuffer* ConvertRegionAttriExProxy(TwentyFourByteBlock033* self, RegionAttriExBuffer* result)
	{
		return result;
	}

	internal unsafe static RegionAttriExBuffer* AssignRegionAttriExBuffer(RegionAttriExBuffer* self, RegionAttriExBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeRegionAttriExArray(RegionAttriExBuffer* self, TRegionAttriEx* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static TagDogwood* CopyMatrixHandle(NativeBlock14* self, TagDogwood* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetMatrixIterator(TwentyFourByteBlock070* self, MatrixBuffer* other)
	{
	}

	internal unsafe static MatrixBuffer* ConvertMatrixProxy(TwentyFourByteBlock070* self, MatrixBuffer* result)
	{
		return result;
	}

	internal unsafe static MatrixBuffer* AssignMatrixBuffer(MatrixBuffer* self, MatrixBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeMatrixArray(MatrixBuffer* self, UGMatrix* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellElm* CopyFoHandle(FoSource* self, CellElm* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetFoIterator(TwentyFourByteBlock005* self, FoBuffer* other)
	{
	}

	internal unsafe static FoBuffer* ConvertFoProxy(TwentyFourByteBlock005* self, FoBuffer* result)
	{
		return result;
	}

	internal unsafe static FoBuffer* AssignFoBuffer(FoBuffer* self, FoBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeFoArray(FoBuffer* self, Block32Item106* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static CellDogwood* CopyFmHandle(FmSource* self, CellDogwood* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	internal unsafe static void ResetFmIterator(TwentyFourByteBlock004* self, FmBuffer* other)
	{
	}

	internal unsafe static FmBuffer* ConvertFmProxy(TwentyFourByteBlock004* self, FmBuffer* result)
	{
		return result;
	}

	internal unsafe static FmBuffer* AssignFmBuffer(FmBuffer* self, FmBuffer* result)
	{
		return result;
	}

	internal unsafe static void FreeFmArray(FmBuffer* self, DissolveHandle* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static byte* GetByteCursor(BinIris* self)
	{
		// The first 8 bytes of self hold a pointer. This reads that value and returns it as a byte
		// cursor, without checking it for null.
		return (byte*)(*(long*)self);
	}

	/// <summary>
	/// Unlike the ReleaseOwned methods, this does not read a pointer out of self. It passes self's
	/// own address to adtn and leaves the rest to that call.
	/// </summary>
	internal unsafe static void ReleaseNative(NativeReleaser* self)
	{
		adtn(self);
	}

	/// <summary>
	/// Turns the stored 8-byte value back into a UGGeoRegion pointer array. Nothing is allocated or
	/// checked, so a zero field yields null. Only an address is read here; this method gives no
	/// entry count.
	/// </summary>
	internal unsafe static UGGeoRegion* * GetGeoRegionPointers(Record8Bytes07* self)
	{
		return (UGGeoRegion**)(*(long*)self);
	}

	internal unsafe static SByteBuffer* GetSelfSByteBuffer(SByteBuffer* self)
	{
		return self;
	}

	internal unsafe static void FreeSByteArray(SByteBuffer* self, sbyte* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Returns the same limit that AllocateUIntArray enforces. 4611686018427387903 is the largest
	/// count whose size in bytes still fits in a ulong: 4611686018427387903 * 4 =
	/// 18446744073709551612, and ulong.MaxValue is 18446744073709551615.
	/// </summary>
	internal unsafe static ulong GetUIntMaxSize(NativeBlock67* self)
	{
		return 4611686018427387903;
	}

	/// <summary>
	/// The uint counterpart of the other Free methods: the block goes to delete by its base
	/// address. A null _Ptr, which AllocateUIntArray returns for a zero count, is passed on
	/// unchanged with no null check here.
	/// </summary>
	internal unsafe static void FreeUIntArray(IntAllocator* self, uint* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Writes nothing into self, so the vector's fields keep whatever that memory held before. This
	/// call does not set up any field.
	/// </summary>
	internal unsafe static UIntVector* CreateUIntVector(UIntVector* self)
	{
		return self;
	}

	/// <summary>
	/// _Right is ignored, and self is returned unmodified.
	/// </summary>
	internal unsafe static UIntVector* AssignUIntVector(UIntVector* self, IntAllocator* _Right)
	{
		return self;
	}

	internal unsafe static uint* AllocateUIntArray(UIntVector* self, ulong _Count)
	{
		void* result = null;
		// Zero skips both the size check and the allocation. result stays null, and that null is the
		// normal result for an empty array, not a failure.
		if (_Count != 0)
		{
			// The limit keeps _Count * 4 within ulong. At 4611686018427387904 the byte count would
			// be 2^64, one past the range, so this check has to run before the multiply below.
			if (_Count > 4611686018427387903)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 4);
			// A null from @new is treated as an allocation failure and reported the same way as an
			// oversized count, so the return value alone does not tell the two apart.
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (uint*)result;
	}

	/// <summary>
	/// _Al is ignored, and self is returned as is.
	/// </summary>
	internal unsafe static IntAllocator* AssignUIntBuffer(IntAllocator* self, IntAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// 2305843009213693951 * 8 = 18446744073709551608, which fits in a ulong, while one more
	/// element would need 2^64 bytes. This is therefore the largest double count that
	/// AllocateDoubleArray accepts, and it matches the check there.
	/// </summary>
	internal unsafe static ulong GetDoubleMaxSize(NativeBlock56* self)
	{
		return 2305843009213693951;
	}

	/// <summary>
	/// Hands back self without writing to it, the same as CreateUIntVector.
	/// </summary>
	internal unsafe static DoubleAllocator* CreateDoubleBuffer(DoubleAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// Releases a double block by its base address through delete. This covers arrays obtained from
	/// AllocateDoubleArray, which uses 8 bytes per element.
	/// </summary>
	internal unsafe static void FreeDoubleArray(DoubleAllocator* self, double* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	internal unsafe static DoubleAllocator2* CreateDoubleVector(DoubleAllocator2* self)
	{
		return self;
	}

	/// <summary>
	/// _Right is ignored, and self is returned unmodified.
	/// </summary>
	internal unsafe static DoubleAllocator2* AssignDoubleVector(DoubleAllocator2* self, DoubleAllocator* _Right)
	{
		return self;
	}

	internal unsafe static double* AllocateDoubleArray(DoubleAllocator2* self, ulong _Count)
	{
		void* result = null;
		// With a count of zero, result stays null and avsc is not called. Callers must accept a null
		// pointer for an empty double array.
		if (_Count != 0)
		{
			// Runs before the multiply on the next lines so that _Count * 8 cannot go beyond
			// ulong's range. 2305843009213693952 * 8 would be exactly 2^64.
			if (_Count > 2305843009213693951)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 8);
			// Takes the same failure path as the size check, calling avsc and then returning null,
			// so callers treat both failures alike.
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (double*)result;
	}

	internal unsafe static DoubleAllocator* AssignDoubleBuffer(DoubleAllocator* self, DoubleAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// The same one-field copy as the other Copy methods: the first 8 bytes of NativeBlock61 land
	/// in Record8Bytes23 and the rest of result is left alone.
	/// </summary>
	internal unsafe static Record8Bytes23* CopyIntAllocatorHandle(NativeBlock61* self, Record8Bytes23* result)
	{
		*(long*)result = (*(long*)self);
		return result;
	}

	/// <summary>
	/// Returns the same value as GetUIntMaxSize, because int and uint are both 4 bytes:
	/// 4611686018427387903 * 4 = 18446744073709551612 still fits in a ulong. self is not read.
	/// </summary>
	internal unsafe static ulong GetIntMaxSize(NativeBlock61* self)
	{
		return 4611686018427387903;
	}

	internal unsafe static IntAllocatorRebind* CreateIntBuffer(IntAllocatorRebind* self)
	{
		return self;
	}

	internal unsafe static void FreeIntArray(IntAllocatorRebind* self, int* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Like CreateUIntVector and CreateDoubleVector, this hands back self without writing any
	/// field.
	/// </summary>
	internal unsafe static IntAllocator2* CreateIntVector(IntAllocator2* self)
	{
		return self;
	}

	/// <summary>
	/// _Right is ignored, and self is returned unmodified.
	/// </summary>
	internal unsafe static IntAllocator2* AssignIntVector(IntAllocator2* self, IntAllocatorRebind* _Right)
	{
		return self;
	}
}
