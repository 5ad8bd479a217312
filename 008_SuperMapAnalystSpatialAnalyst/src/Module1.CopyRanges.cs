/*
 * Provides, for each native element type, helpers that copy a source range into destination
 * storage through an allocator, compare two allocators, and classify a pointer range with an
 * iterator tag. Each copy method creates a default-valued _Nonscalar_ptr_iterator_tag and passes
 * it, with the first and last source positions, the destination and the allocator, to its own
 * helper. The copy method then returns that helper's pointer unchanged. Most struct element types
 * get two copy overloads, one reading from a wrapper position type and one from raw pointers, both
 * writing through the same allocator type. The tag methods return the scalar tag for pointer slots
 * and for long, and the nonscalar tag for every struct element. Nothing here keeps state, so the
 * methods can be called in any order.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Both ends of the source range are raw OgdcFieldDefine pointers, so callers pass addresses
	/// directly instead of a wrapper position. No wrapper-type overload sits beside this one. The
	/// allocator pointer goes to agwj exactly as received.
	/// </summary>
	internal static unsafe NativeInterop.OgdcFeature.OgdcFieldDefine* CopyFieldDefineRange(NativeInterop.OgdcFeature.OgdcFieldDefine* _First, NativeInterop.OgdcFeature.OgdcFieldDefine* _Last, NativeInterop.OgdcFeature.OgdcFieldDefine* _Dest, CppStandardLib.FieldDefineAllocatorRebind* _Al)
	{
		// The tag is a fresh default value on every call. No field of it is read here, so only its
		// type reaches the helper.
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		// The helper's result is the method's result. Any adjustment of the destination pointer
		// happens inside agwj, not here.
		return agwj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Both source ends are BinHazel values and the destination is a byte** array, so the elements
	/// written are byte* values. agwl receives all four arguments plus the tag.
	/// </summary>
	internal static unsafe byte** CopyBytePointerRange(CppStandardLib.BinHazel _First, CppStandardLib.BinHazel _Last, byte** _Dest, CppStandardLib.BytePointerAllocatorRebind* _Al)
	{
		// The nonscalar tag is passed even though BytePointerIteratorTag classes byte** ranges as
		// scalar. The tag used for copying here does not depend on the element type.
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agwl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Reports a match without reading either argument, so any pair gives true, including two null
	/// pointers, because nothing is dereferenced. MarshalAs U1 makes the bool cross to native
	/// callers as a single byte.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool BytePointerAllocatorsMatch(CppStandardLib.BytePointerAllocatorRebind* _Left, CppStandardLib.BytePointerAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// Both pointers are ignored. A range with First equal to Last, a three-slot range, and a pair
	/// of nulls all get the same default scalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag BytePointerIteratorTag(byte** _First, byte** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGOORMasterBase pointers from a TagMaple range into pointer slots at _Dest. agwp
	/// receives the range ends, the destination, the allocator and the nonscalar tag.
	/// </summary>
	internal static unsafe GeoCore.UGOORMasterBase** CopyMasterBaseRange(CppStandardLib.TagMaple _First, CppStandardLib.TagMaple _Last, GeoCore.UGOORMasterBase** _Dest, CppStandardLib.MasterBaseAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agwp(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// As with every allocator check in this class, the answer is fixed at true. A caller branch
	/// that runs only on a false result is never reached through this method.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MasterBaseAllocatorsMatch(CppStandardLib.MasterBaseAllocatorRebind* _Left, CppStandardLib.MasterBaseAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGOORMasterBase** is a slot of pointers, so it is classed scalar, like every other
	/// double-pointer element in this class.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag MasterBaseIteratorTag(GeoCore.UGOORMasterBase** _First, GeoCore.UGOORMasterBase** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// The SlotGorse ends bound the source range and the UGDynSegInfo** destination receives
	/// pointer elements. agwt receives the nonscalar tag.
	/// </summary>
	internal static unsafe GeoCore.UGDynSegInfo** CopyDynSegInfoRange(CppStandardLib.SlotGorse _First, CppStandardLib.SlotGorse _Last, GeoCore.UGDynSegInfo** _Dest, CppStandardLib.DynSegInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agwt(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True regardless of which two DynSegInfoAllocatorRebind pointers are supplied, so two
	/// different allocator instances still count as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DynSegInfoAllocatorsMatch(CppStandardLib.DynSegInfoAllocatorRebind* _Left, CppStandardLib.DynSegInfoAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// The scalar tag for UGDynSegInfo** depends only on the parameter types, never on the
	/// addresses passed.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag DynSegInfoIteratorTag(GeoCore.UGDynSegInfo** _First, GeoCore.UGDynSegInfo** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGDataset pointers bounded by NodeWillow values. agwx gets the same argument order as
	/// every other copy helper: first, last, destination, allocator, tag.
	/// </summary>
	internal static unsafe GeoCore.UGDataset** CopyDatasetRange(CppStandardLib.NodeWillow _First, CppStandardLib.NodeWillow _Last, GeoCore.UGDataset** _Dest, CppStandardLib.DatasetAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agwx(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// A constant true, so two DatasetAllocatorRebind pointers are never reported as different.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DatasetAllocatorsMatch(CppStandardLib.DatasetAllocatorRebind* _Left, CppStandardLib.DatasetAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar, because the elements are UGDataset pointers rather than UGDataset structs.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag DatasetIteratorTag(GeoCore.UGDataset** _First, GeoCore.UGDataset** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for UGDatasetInfo. The NodeYew ends go to agxb, while the raw-pointer
	/// overload further down uses agxd. The two source kinds use different helpers but share
	/// DatasetInfoAllocatorRebind.
	/// </summary>
	internal static unsafe GeoCore.UGDatasetInfo* CopyDatasetInfoRange(CppStandardLib.NodeYew _First, CppStandardLib.NodeYew _Last, GeoCore.UGDatasetInfo* _Dest, CppStandardLib.DatasetInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxb(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Fixed true for any pair of DatasetInfoAllocatorRebind pointers. Neither argument is
	/// inspected.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DatasetInfoAllocatorsMatch(CppStandardLib.DatasetInfoAllocatorRebind* _Left, CppStandardLib.DatasetInfoAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGDatasetInfo is a struct element, so it receives the nonscalar tag. This is the split used
	/// throughout the class: structs get nonscalar, pointer slots and long get scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag DatasetInfoIteratorTag(GeoCore.UGDatasetInfo* _First, GeoCore.UGDatasetInfo* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload. _First and _Last are UGDatasetInfo addresses, so C# overload
	/// resolution picks this method whenever the caller holds plain pointers instead of NodeYew
	/// values.
	/// </summary>
	internal static unsafe GeoCore.UGDatasetInfo* CopyDatasetInfoRange(GeoCore.UGDatasetInfo* _First, GeoCore.UGDatasetInfo* _Last, GeoCore.UGDatasetInfo* _Dest, CppStandardLib.DatasetInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxd(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Wrapper overload for OgdcBandInfo: CellFir ends, helper agxf. The raw-pointer overload below
	/// uses agxh with the same allocator type.
	/// </summary>
	internal static unsafe NativeInterop.OgdcBandInfo* CopyOgdcBandInfoRange(CppStandardLib.CellFir _First, CppStandardLib.CellFir _Last, NativeInterop.OgdcBandInfo* _Dest, CppStandardLib.BandInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxf(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for every pair of BandInfoAllocatorRebind pointers, null or not.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OgdcBandInfoAllocatorsMatch(CppStandardLib.BandInfoAllocatorRebind* _Left, CppStandardLib.BandInfoAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// OgdcBandInfo is a struct element, so the result is the nonscalar tag whatever range is
	/// passed.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag OgdcBandInfoIteratorTag(NativeInterop.OgdcBandInfo* _First, NativeInterop.OgdcBandInfo* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Chosen when the source is given as OgdcBandInfo pointers. It forwards to agxh, not agxf, so
	/// the two overloads for this element type never share a helper.
	/// </summary>
	internal static unsafe NativeInterop.OgdcBandInfo* CopyOgdcBandInfoRange(NativeInterop.OgdcBandInfo* _First, NativeInterop.OgdcBandInfo* _Last, NativeInterop.OgdcBandInfo* _Dest, CppStandardLib.BandInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxh(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies GeoCore UGBandInfo structs from a NodePine range using a UGBandBuffer allocator. This
	/// type is distinct from the BandInfoAllocatorRebind used for OgdcBandInfo, so the two band
	/// families cannot swap allocators.
	/// </summary>
	internal static unsafe GeoCore.UGBandInfo* CopyBandInfoRange(CppStandardLib.NodePine _First, CppStandardLib.NodePine _Last, GeoCore.UGBandInfo* _Dest, CppStandardLib.UGBandBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// The comparison takes UGBandBuffer pointers and returns true without reading them.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool BandInfoAllocatorsMatch(CppStandardLib.UGBandBuffer* _Left, CppStandardLib.UGBandBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// A struct element, hence the nonscalar tag. The pointer values have no effect on the result.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag BandInfoIteratorTag(GeoCore.UGBandInfo* _First, GeoCore.UGBandInfo* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer twin of the NodePine overload. It forwards to agxl with the same UGBandBuffer
	/// allocator.
	/// </summary>
	internal static unsafe GeoCore.UGBandInfo* CopyBandInfoRange(GeoCore.UGBandInfo* _First, GeoCore.UGBandInfo* _Last, GeoCore.UGBandInfo* _Dest, CppStandardLib.UGBandBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGNetCDFDim structs from TagIris bounds with a DimAllocator. This family has no
	/// allocator comparison method, only the two copy overloads and the tag method.
	/// </summary>
	internal static unsafe GeoCore.UGNetCDFDim* CopyNetCdfDimRange(CppStandardLib.TagIris _First, CppStandardLib.TagIris _Last, GeoCore.UGNetCDFDim* _Dest, CppStandardLib.DimAllocator* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxn(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Nonscalar, because UGNetCDFDim elements are structs. It returns the same default tag for an
	/// empty range as for a full one.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag NetCdfDimIteratorTag(GeoCore.UGNetCDFDim* _First, GeoCore.UGNetCDFDim* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer form that forwards to agxo. Callers holding TagIris values use the overload
	/// above instead.
	/// </summary>
	internal static unsafe GeoCore.UGNetCDFDim* CopyNetCdfDimRange(GeoCore.UGNetCDFDim* _First, GeoCore.UGNetCDFDim* _Last, GeoCore.UGNetCDFDim* _Dest, CppStandardLib.DimAllocator* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxo(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Wrapper overload for UGTimeCondition with LaneRowan ends. agxq receives the nonscalar tag
	/// and the TimeConditionAllocatorRebind pointer.
	/// </summary>
	internal static unsafe GeoCore.UGTimeCondition* CopyTimeConditionRange(CppStandardLib.LaneRowan _First, CppStandardLib.LaneRowan _Last, GeoCore.UGTimeCondition* _Dest, CppStandardLib.TimeConditionAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxq(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for any two TimeConditionAllocatorRebind pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TimeConditionAllocatorsMatch(CppStandardLib.TimeConditionAllocatorRebind* _Left, CppStandardLib.TimeConditionAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGTimeCondition is a struct element and gets the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag TimeConditionIteratorTag(GeoCore.UGTimeCondition* _First, GeoCore.UGTimeCondition* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload using agxs. It shares the allocator type with the LaneRowan overload,
	/// so a caller can switch source kinds without changing allocators.
	/// </summary>
	internal static unsafe GeoCore.UGTimeCondition* CopyTimeConditionRange(GeoCore.UGTimeCondition* _First, GeoCore.UGTimeCondition* _Last, GeoCore.UGTimeCondition* _Dest, CppStandardLib.TimeConditionAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxs(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies 64-bit integers from a LaneAspen range into a long buffer with a LongBuffer
	/// allocator. The nonscalar tag is still what agxu receives.
	/// </summary>
	internal static unsafe long* CopyInt64Range(CppStandardLib.LaneAspen _First, CppStandardLib.LaneAspen _Last, long* _Dest, CppStandardLib.LongBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxu(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Fixed true, so two LongBuffer pointers always compare as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Int64AllocatorsMatch(CppStandardLib.LongBuffer* _Left, CppStandardLib.LongBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// long is a primitive, not a pointer slot, yet it is classed scalar. Int64IteratorTag(p, p +
	/// 3) and Int64IteratorTag(null, null) give the same default tag.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag Int64IteratorTag(long* _First, long* _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGGeometry pointers bounded by SlotNutmeg values, using the GeometryAllocator2
	/// allocator, and forwards them to agxy.
	/// </summary>
	internal static unsafe GeoCore.UGGeometry** CopyGeometryRange(CppStandardLib.SlotNutmeg _First, CppStandardLib.SlotNutmeg _Last, GeoCore.UGGeometry** _Dest, CppStandardLib.GeometryAllocator2* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agxy(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for every pair of GeometryAllocator2 pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool GeometryAllocatorsMatch(CppStandardLib.GeometryAllocator2* _Left, CppStandardLib.GeometryAllocator2* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGGeometry** holds pointers, so it is scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag GeometryIteratorTag(GeoCore.UGGeometry** _First, GeoCore.UGGeometry** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGModifyFieldInfo pointers from TagGorse bounds with a FieldInfoPtrAllocator. No
	/// allocator comparison exists for this family, only this copy and the tag method.
	/// </summary>
	internal static unsafe GeoCore.UGModifyFieldInfo** CopyModifyFieldInfoRange(CppStandardLib.TagGorse _First, CppStandardLib.TagGorse _Last, GeoCore.UGModifyFieldInfo** _Dest, CppStandardLib.FieldInfoPtrAllocator* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyc(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Scalar for UGModifyFieldInfo** ranges. Both arguments are unused.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag ModifyFieldInfoIteratorTag(GeoCore.UGModifyFieldInfo** _First, GeoCore.UGModifyFieldInfo** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// SlotIris bounds and UGFeature** destination. agyf receives the FeatureAllocatorRebind
	/// pointer exactly as passed.
	/// </summary>
	internal static unsafe GeoCore.UGFeature** CopyFeatureRange(CppStandardLib.SlotIris _First, CppStandardLib.SlotIris _Last, GeoCore.UGFeature** _Dest, CppStandardLib.FeatureAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyf(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always true, so a FeatureAllocatorRebind mismatch cannot be detected through this method.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool FeatureAllocatorsMatch(CppStandardLib.FeatureAllocatorRebind* _Left, CppStandardLib.FeatureAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// A pointer-slot element, so the scalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag FeatureIteratorTag(GeoCore.UGFeature** _First, GeoCore.UGFeature** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGModifyInfo pointers bounded by TagHazel values into pointer slots through agyj.
	/// </summary>
	internal static unsafe GeoCore.UGModifyInfo** CopyModifyInfoRange(CppStandardLib.TagHazel _First, CppStandardLib.TagHazel _Last, GeoCore.UGModifyInfo** _Dest, CppStandardLib.ModifyInfoAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for ModifyInfoAllocatorRebind pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ModifyInfoAllocatorsMatch(CppStandardLib.ModifyInfoAllocatorRebind* _Left, CppStandardLib.ModifyInfoAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGModifyInfo** is scalar, the same as every double-pointer tag here.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag ModifyInfoIteratorTag(GeoCore.UGModifyInfo** _First, GeoCore.UGModifyInfo** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for UGBulkAddInfo with NodeQuince ends. It forwards to agyn, and its
	/// raw-pointer twin uses agyp.
	/// </summary>
	internal static unsafe GeoCore.UGBulkAddInfo* CopyBulkAddInfoRange(CppStandardLib.NodeQuince _First, CppStandardLib.NodeQuince _Last, GeoCore.UGBulkAddInfo* _Dest, CppStandardLib.BulkAddAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyn(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True whatever two BulkAddAllocatorRebind pointers arrive.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool BulkAddInfoAllocatorsMatch(CppStandardLib.BulkAddAllocatorRebind* _Left, CppStandardLib.BulkAddAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag BulkAddInfoIteratorTag(GeoCore.UGBulkAddInfo* _First, GeoCore.UGBulkAddInfo* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches agyp with the shared BulkAddAllocatorRebind.
	/// </summary>
	internal static unsafe GeoCore.UGBulkAddInfo* CopyBulkAddInfoRange(GeoCore.UGBulkAddInfo* _First, GeoCore.UGBulkAddInfo* _Last, GeoCore.UGBulkAddInfo* _Dest, CppStandardLib.BulkAddAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyp(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies OgdcRect2D structs from a CellTeak range using Rect2DAllocatorRebind. Helper agyr
	/// handles the wrapper source and agyt the raw one.
	/// </summary>
	internal static unsafe NativeInterop.OgdcRect2D* CopyRect2DRange(CppStandardLib.CellTeak _First, CppStandardLib.CellTeak _Last, NativeInterop.OgdcRect2D* _Dest, CppStandardLib.Rect2DAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyr(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Returns true for any Rect2DAllocatorRebind pair without reading either one.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Rect2DAllocatorsMatch(CppStandardLib.Rect2DAllocatorRebind* _Left, CppStandardLib.Rect2DAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// OgdcRect2D is a struct, so the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag Rect2DIteratorTag(NativeInterop.OgdcRect2D* _First, NativeInterop.OgdcRect2D* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer twin of the CellTeak overload. It forwards to agyt.
	/// </summary>
	internal static unsafe NativeInterop.OgdcRect2D* CopyRect2DRange(NativeInterop.OgdcRect2D* _First, NativeInterop.OgdcRect2D* _Last, NativeInterop.OgdcRect2D* _Dest, CppStandardLib.Rect2DAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyt(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// The source is a CellAlder range, the destination holds Block32Item002 pointers, and MrBuffer
	/// is the allocator type. The helper is agyv.
	/// </summary>
	internal static unsafe NativeInterop.Block32Item002** CopyOgdcPointerRange(CppStandardLib.CellAlder _First, CppStandardLib.CellAlder _Last, NativeInterop.Block32Item002** _Dest, CppStandardLib.MrBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyv(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// MrBuffer pairs always compare as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OgdcPointerAllocatorsMatch(CppStandardLib.MrBuffer* _Left, CppStandardLib.MrBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Block32Item002** is a pointer slot, so the result is scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag OgdcPointerIteratorTag(NativeInterop.Block32Item002** _First, NativeInterop.Block32Item002** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for UGLogItem structs with TagBirch bounds. It forwards to agyz, while the
	/// raw overload uses agzb.
	/// </summary>
	internal static unsafe GeoCore.UGLogItem* CopyLogItemRange(CppStandardLib.TagBirch _First, CppStandardLib.TagBirch _Last, GeoCore.UGLogItem* _Dest, CppStandardLib.LogItemAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agyz(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for any two LogItemAllocatorRebind pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool LogItemAllocatorsMatch(CppStandardLib.LogItemAllocatorRebind* _Left, CppStandardLib.LogItemAllocatorRebind* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGLogItem is a struct element and gets the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag LogItemIteratorTag(GeoCore.UGLogItem* _First, GeoCore.UGLogItem* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer copy of UGLogItem through agzb with the same allocator type as the TagBirch
	/// overload.
	/// </summary>
	internal static unsafe GeoCore.UGLogItem* CopyLogItemRange(GeoCore.UGLogItem* _First, GeoCore.UGLogItem* _Last, GeoCore.UGLogItem* _Dest, CppStandardLib.LogItemAllocatorRebind* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzb(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGDBRTreeNodeItem structs bounded by NodeRowan values, with a TreeNodeBuffer
	/// allocator, through agzd.
	/// </summary>
	internal static unsafe GeoCore.UGDBRTreeNodeItem* CopyTreeNodeItemRange(CppStandardLib.NodeRowan _First, CppStandardLib.NodeRowan _Last, GeoCore.UGDBRTreeNodeItem* _Dest, CppStandardLib.TreeNodeBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzd(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// TreeNodeBuffer allocators always report a match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TreeNodeItemAllocatorsMatch(CppStandardLib.TreeNodeBuffer* _Left, CppStandardLib.TreeNodeBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// The tree-node element is a struct, so the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag TreeNodeItemIteratorTag(GeoCore.UGDBRTreeNodeItem* _First, GeoCore.UGDBRTreeNodeItem* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload for tree-node items that forwards to agzf.
	/// </summary>
	internal static unsafe GeoCore.UGDBRTreeNodeItem* CopyTreeNodeItemRange(GeoCore.UGDBRTreeNodeItem* _First, GeoCore.UGDBRTreeNodeItem* _Last, GeoCore.UGDBRTreeNodeItem* _Dest, CppStandardLib.TreeNodeBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzf(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Wrapper overload for UGMaybeItem with TagElm ends and a MaybeBuffer allocator. The helper is
	/// agzh, and agzj serves raw pointers.
	/// </summary>
	internal static unsafe GeoCore.UGMaybeItem* CopyMaybeItemRange(CppStandardLib.TagElm _First, CppStandardLib.TagElm _Last, GeoCore.UGMaybeItem* _Dest, CppStandardLib.MaybeBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzh(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for MaybeBuffer pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool MaybeItemAllocatorsMatch(CppStandardLib.MaybeBuffer* _Left, CppStandardLib.MaybeBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag MaybeItemIteratorTag(GeoCore.UGMaybeItem* _First, GeoCore.UGMaybeItem* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches agzj.
	/// </summary>
	internal static unsafe GeoCore.UGMaybeItem* CopyMaybeItemRange(GeoCore.UGMaybeItem* _First, GeoCore.UGMaybeItem* _Last, GeoCore.UGMaybeItem* _Dest, CppStandardLib.MaybeBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGDatasetVector pointers bounded by SlotAlder values through agzl, using a
	/// DatasetVectorBuffer allocator.
	/// </summary>
	internal static unsafe GeoCore.UGDatasetVector** CopyDatasetVectorRange(CppStandardLib.SlotAlder _First, CppStandardLib.SlotAlder _Last, GeoCore.UGDatasetVector** _Dest, CppStandardLib.DatasetVectorBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// DatasetVectorBuffer pairs are always reported as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DatasetVectorAllocatorsMatch(CppStandardLib.DatasetVectorBuffer* _Left, CppStandardLib.DatasetVectorBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// A pointer-slot element, so the result is scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag DatasetVectorIteratorTag(GeoCore.UGDatasetVector** _First, GeoCore.UGDatasetVector** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// NodeTeak bounds and a UGDataSource** destination. agzp receives a DataSourceBuffer
	/// allocator.
	/// </summary>
	internal static unsafe GeoCore.UGDataSource** CopyDataSourceRange(CppStandardLib.NodeTeak _First, CppStandardLib.NodeTeak _Last, GeoCore.UGDataSource** _Dest, CppStandardLib.DataSourceBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzp(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always true for DataSourceBuffer pointers.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DataSourceAllocatorsMatch(CppStandardLib.DataSourceBuffer* _Left, CppStandardLib.DataSourceBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// The scalar tag for UGDataSource**.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag DataSourceIteratorTag(GeoCore.UGDataSource** _First, GeoCore.UGDataSource** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies UGRecordset pointers from a TagTeak range through agzt with a RecordsetBuffer
	/// allocator.
	/// </summary>
	internal static unsafe GeoCore.UGRecordset** CopyRecordsetRange(CppStandardLib.TagTeak _First, CppStandardLib.TagTeak _Last, GeoCore.UGRecordset** _Dest, CppStandardLib.RecordsetBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzt(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// RecordsetBuffer pairs always match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RecordsetAllocatorsMatch(CppStandardLib.RecordsetBuffer* _Left, CppStandardLib.RecordsetBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Scalar, because the elements are UGRecordset pointers.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag RecordsetIteratorTag(GeoCore.UGRecordset** _First, GeoCore.UGRecordset** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for ValidDataHistory structs with LaneWillow ends. It forwards to agzx,
	/// while its raw-pointer twin uses agzz.
	/// </summary>
	internal static unsafe GeoCore.ValidDataHistory* CopyValidDataHistoryRange(CppStandardLib.LaneWillow _First, CppStandardLib.LaneWillow _Last, GeoCore.ValidDataHistory* _Dest, CppStandardLib.HistoryBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzx(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for any HistoryBuffer pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ValidDataHistoryAllocatorsMatch(CppStandardLib.HistoryBuffer* _Left, CppStandardLib.HistoryBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// ValidDataHistory is a struct element, so the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag ValidDataHistoryIteratorTag(GeoCore.ValidDataHistory* _First, GeoCore.ValidDataHistory* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches agzz with the shared HistoryBuffer.
	/// </summary>
	internal static unsafe GeoCore.ValidDataHistory* CopyValidDataHistoryRange(GeoCore.ValidDataHistory* _First, GeoCore.ValidDataHistory* _Last, GeoCore.ValidDataHistory* _Dest, CppStandardLib.HistoryBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return agzz(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGPaletteEntry structs, nested in UGPalette, from a TagOak range through ahab. The
	/// raw-pointer form uses ahad.
	/// </summary>
	internal static unsafe GeoCore.UGPalette.UGPaletteEntry* CopyPaletteEntryRange(CppStandardLib.TagOak _First, CppStandardLib.TagOak _Last, GeoCore.UGPalette.UGPaletteEntry* _Dest, CppStandardLib.PaletteEntryBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahab(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// PaletteEntryBuffer allocators always compare as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool PaletteEntryAllocatorsMatch(CppStandardLib.PaletteEntryBuffer* _Left, CppStandardLib.PaletteEntryBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// A nested struct element still gets the nonscalar tag.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag PaletteEntryIteratorTag(GeoCore.UGPalette.UGPaletteEntry* _First, GeoCore.UGPalette.UGPaletteEntry* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer palette-entry copy via ahad.
	/// </summary>
	internal static unsafe GeoCore.UGPalette.UGPaletteEntry* CopyPaletteEntryRange(GeoCore.UGPalette.UGPaletteEntry* _First, GeoCore.UGPalette.UGPaletteEntry* _Last, GeoCore.UGPalette.UGPaletteEntry* _Dest, CppStandardLib.PaletteEntryBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahad(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies OgdcRasterBlock pointers bounded by CellSpruce values through ahaf, with a
	/// RasterBlockBuffer allocator.
	/// </summary>
	internal static unsafe NativeInterop.OgdcRasterBlock** CopyRasterBlockRange(CppStandardLib.CellSpruce _First, CppStandardLib.CellSpruce _Last, NativeInterop.OgdcRasterBlock** _Dest, CppStandardLib.RasterBlockBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahaf(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always true for RasterBlockBuffer pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RasterBlockAllocatorsMatch(CppStandardLib.RasterBlockBuffer* _Left, CppStandardLib.RasterBlockBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Pointer-slot element, so scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag RasterBlockIteratorTag(NativeInterop.OgdcRasterBlock** _First, NativeInterop.OgdcRasterBlock** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for UGImgBlocksManager structs with SlotQuince ends. It forwards to ahaj,
	/// while raw pointers use ahal.
	/// </summary>
	internal static unsafe GeoCore.UGImgBlocksManager* CopyImgBlocksManagerRange(CppStandardLib.SlotQuince _First, CppStandardLib.SlotQuince _Last, GeoCore.UGImgBlocksManager* _Dest, CppStandardLib.ImgBlocksBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahaj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for every ImgBlocksBuffer pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool ImgBlocksManagerAllocatorsMatch(CppStandardLib.ImgBlocksBuffer* _Left, CppStandardLib.ImgBlocksBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag ImgBlocksManagerIteratorTag(GeoCore.UGImgBlocksManager* _First, GeoCore.UGImgBlocksManager* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches ahal.
	/// </summary>
	internal static unsafe GeoCore.UGImgBlocksManager* CopyImgBlocksManagerRange(GeoCore.UGImgBlocksManager* _First, GeoCore.UGImgBlocksManager* _Last, GeoCore.UGImgBlocksManager* _Dest, CppStandardLib.ImgBlocksBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahal(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGOpenedImagePlugin pointers from a TagNutmeg range through ahan, using an
	/// OpenedImagePluginBuffer allocator.
	/// </summary>
	internal static unsafe GeoCore.UGOpenedImagePlugin** CopyOpenedImagePluginRange(CppStandardLib.TagNutmeg _First, CppStandardLib.TagNutmeg _Last, GeoCore.UGOpenedImagePlugin** _Dest, CppStandardLib.OpenedImagePluginBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahan(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Constant true for OpenedImagePluginBuffer pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OpenedImagePluginAllocatorsMatch(CppStandardLib.OpenedImagePluginBuffer* _Left, CppStandardLib.OpenedImagePluginBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGOpenedImagePlugin** is scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag OpenedImagePluginIteratorTag(GeoCore.UGOpenedImagePlugin** _First, GeoCore.UGOpenedImagePlugin** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for RasterCollectionErrorInfo with NodeHazel ends. It forwards to ahar, and
	/// ahat serves the raw form.
	/// </summary>
	internal static unsafe GeoCore.RasterCollectionErrorInfo* CopyRasterCollectionErrorInfoRange(CppStandardLib.NodeHazel _First, CppStandardLib.NodeHazel _Last, GeoCore.RasterCollectionErrorInfo* _Dest, CppStandardLib.RasterCollectionErrorBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahar(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for any RasterCollectionErrorBuffer pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RasterCollectionErrorInfoAllocatorsMatch(CppStandardLib.RasterCollectionErrorBuffer* _Left, CppStandardLib.RasterCollectionErrorBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// A struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag RasterCollectionErrorInfoIteratorTag(GeoCore.RasterCollectionErrorInfo* _First, GeoCore.RasterCollectionErrorInfo* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches ahat.
	/// </summary>
	internal static unsafe GeoCore.RasterCollectionErrorInfo* CopyRasterCollectionErrorInfoRange(GeoCore.RasterCollectionErrorInfo* _First, GeoCore.RasterCollectionErrorInfo* _Last, GeoCore.RasterCollectionErrorInfo* _Dest, CppStandardLib.RasterCollectionErrorBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahat(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGTopoDTPricision structs from LaneSpruce bounds through ahav. The type keeps its own
	/// spelling, while the method name reads Precision.
	/// </summary>
	internal static unsafe GeoCore.UGTopoDTPricision* CopyTopoDtPrecisionRange(CppStandardLib.LaneSpruce _First, CppStandardLib.LaneSpruce _Last, GeoCore.UGTopoDTPricision* _Dest, CppStandardLib.TopoDTPricisionBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahav(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always true for TopoDTPricisionBuffer pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TopoDtPrecisionAllocatorsMatch(CppStandardLib.TopoDTPricisionBuffer* _Left, CppStandardLib.TopoDTPricisionBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag TopoDtPrecisionIteratorTag(GeoCore.UGTopoDTPricision* _First, GeoCore.UGTopoDTPricision* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches ahax.
	/// </summary>
	internal static unsafe GeoCore.UGTopoDTPricision* CopyTopoDtPrecisionRange(GeoCore.UGTopoDTPricision* _First, GeoCore.UGTopoDTPricision* _Last, GeoCore.UGTopoDTPricision* _Dest, CppStandardLib.TopoDTPricisionBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahax(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Wrapper overload for UGTopoRule with LaneTeak ends. It forwards to ahaz, and the raw-pointer
	/// twin uses ahbb.
	/// </summary>
	internal static unsafe GeoCore.UGTopoRule* CopyTopoRuleRange(CppStandardLib.LaneTeak _First, CppStandardLib.LaneTeak _Last, GeoCore.UGTopoRule* _Dest, CppStandardLib.TopoRuleBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahaz(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// TopoRuleBuffer pairs always match.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TopoRuleAllocatorsMatch(CppStandardLib.TopoRuleBuffer* _Left, CppStandardLib.TopoRuleBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag TopoRuleIteratorTag(GeoCore.UGTopoRule* _First, GeoCore.UGTopoRule* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches ahbb.
	/// </summary>
	internal static unsafe GeoCore.UGTopoRule* CopyTopoRuleRange(GeoCore.UGTopoRule* _First, GeoCore.UGTopoRule* _Last, GeoCore.UGTopoRule* _Dest, CppStandardLib.TopoRuleBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahbb(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies OgdcDatasetVector pointers bounded by CellGorse values through ahbd, with a
	/// VectorDatasetBuffer allocator. It is kept separate from the GeoCore UGDatasetVector family.
	/// </summary>
	internal static unsafe NativeInterop.OgdcDatasetVector** CopyOgdcDatasetVectorRange(CppStandardLib.CellGorse _First, CppStandardLib.CellGorse _Last, NativeInterop.OgdcDatasetVector** _Dest, CppStandardLib.VectorDatasetBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahbd(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Always true for VectorDatasetBuffer pairs.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool OgdcDatasetVectorAllocatorsMatch(CppStandardLib.VectorDatasetBuffer* _Left, CppStandardLib.VectorDatasetBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Pointer-slot element, so scalar.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag OgdcDatasetVectorIteratorTag(NativeInterop.OgdcDatasetVector** _First, NativeInterop.OgdcDatasetVector** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Wrapper overload for UGRelRule structs with TagWillow ends. It forwards to ahbh, while raw
	/// pointers go through ahbj.
	/// </summary>
	internal static unsafe GeoCore.UGRelRule* CopyRelRuleRange(CppStandardLib.TagWillow _First, CppStandardLib.TagWillow _Last, GeoCore.UGRelRule* _Dest, CppStandardLib.RelRuleBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahbh(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// True for any RelRuleBuffer pair.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool RelRuleAllocatorsMatch(CppStandardLib.RelRuleBuffer* _Left, CppStandardLib.RelRuleBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// Struct element, so nonscalar.
	/// </summary>
	internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag RelRuleIteratorTag(GeoCore.UGRelRule* _First, GeoCore.UGRelRule* _Last)
	{
		return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Raw-pointer overload that reaches ahbj.
	/// </summary>
	internal static unsafe GeoCore.UGRelRule* CopyRelRuleRange(GeoCore.UGRelRule* _First, GeoCore.UGRelRule* _Last, GeoCore.UGRelRule* _Dest, CppStandardLib.RelRuleBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahbj(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Copies UGDDRMasterBase pointers from a NodeSpruce range through ahbl with a DDRMasterBuffer
	/// allocator. It is separate from the UGOORMasterBase family near the top of the class.
	/// </summary>
	internal static unsafe GeoCore.UGDDRMasterBase** CopyDdrMasterBaseRange(CppStandardLib.NodeSpruce _First, CppStandardLib.NodeSpruce _Last, GeoCore.UGDDRMasterBase** _Dest, CppStandardLib.DDRMasterBuffer* _Al)
	{
		CppStandardLib._Nonscalar_ptr_iterator_tag tag = default(CppStandardLib._Nonscalar_ptr_iterator_tag);
		return ahbl(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// DDRMasterBuffer pairs always compare as matching.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool DdrMasterBaseAllocatorsMatch(CppStandardLib.DDRMasterBuffer* _Left, CppStandardLib.DDRMasterBuffer* _Right)
	{
		return true;
	}

	/// <summary>
	/// UGDDRMasterBase** holds pointers, so it gets the scalar tag, like every double-pointer
	/// element in this class.
	/// </summary>
	internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag DdrMasterBaseIteratorTag(GeoCore.UGDDRMasterBase** _First, GeoCore.UGDDRMasterBase** _Last)
	{
		return default(CppStandardLib._Scalar_ptr_iterator_tag);
	}
}
