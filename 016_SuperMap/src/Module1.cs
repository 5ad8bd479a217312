/*
 * Static helpers that bridge managed map objects and a native mapping engine through raw pointers.
 * Most methods work in place on native memory: some return their pointer argument unchanged, some
 * copy a value or an eight-byte pointer into a target slot, and some tear an object down, with
 * try/finally cleanup when a native copy call throws. Iterator helpers store an address in a
 * record's first eight bytes and step it in four-byte or 56-byte units. Another group registers
 * one handler value for seven signal numbers. Callbacks receive a GCHandle to a Map as a long,
 * raise the matching managed drawing event with a MapPainter over the native graphics, and write
 * any cancel decision back through a byte pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

internal unsafe partial class Module1
{
	/// <summary>
	/// Returns the same pointer it receives and never dereferences it, so a null argument comes
	/// back as null.
	/// </summary>
	internal static UGC.UGRasterBandInfo* PassRasterBandInfo(UGC.UGRasterBandInfo* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs a raster band record in place at _Ptr from _V0 by calling bqpg. A null _Ptr
	/// is a no-op that counts as success. The succeeded flag is set only after bqpg returns, so if
	/// bqpg throws, the finally block runs Module1.delete(_Ptr2, _Ptr) on the target before the
	/// exception continues outward. The allocator argument is not read.
	/// </summary>
	internal static void ConstructRasterBandInfo(NativeLayouts.RasterBandAllocator* _Al, UGC.UGRasterBandInfo* _Ptr, UGC.UGRasterBandInfo* _V0)
	{
		UGC.UGRasterBandInfo* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			// Null target: success is marked first so the finally block skips its cleanup, and _V0
			// is never read.
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			// bqpg receives the target first and the source second.
			Module1.bqpg(_Ptr, _V0);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				// Reached only on the exceptional path, when bqpg threw before succeeded was set.
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal static UGC.RasterInfo* PassRasterInfo(UGC.RasterInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.RasterInfo* PassRasterInfoPointer(UGC.RasterInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.PyramidInfo* PassPyramidInfo(UGC.PyramidInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.PyramidInfo* PassPyramidInfoPointer(UGC.PyramidInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGMosaicBandInfo* PassMosaicBandInfo(UGC.UGMosaicBandInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGMosaicBandInfo* PassMosaicBandInfoPointer(UGC.UGMosaicBandInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGMosaicPyramidInfo* PassMosaicPyramidInfo(UGC.UGMosaicPyramidInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGMosaicPyramidInfo* PassMosaicPyramidInfoPointer(UGC.UGMosaicPyramidInfo* _Arg)
	{
		return _Arg;
	}

	internal static NativeLayouts.BufferHandle* PassBufferHandle(NativeLayouts.BufferHandle* _Arg)
	{
		return _Arg;
	}

	internal static NativeLayouts.PointerHolder* PassPointerHolder(NativeLayouts.PointerHolder* _Arg)
	{
		return _Arg;
	}

	internal static NativeLayouts.PointerHolder* PassPointerHolderPointer(NativeLayouts.PointerHolder* _Arg)
	{
		return _Arg;
	}

	internal static ushort* PassUShortPointer(ushort* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one ushort from _V0 into _Ptr. When _Ptr is null nothing is written and _V0 is not
	/// read.
	/// </summary>
	internal static void AssignUShort(NativeLayouts.UShortAllocator* _Al, ushort* _Ptr, ushort* _V0)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	/// <summary>
	/// Does nothing: a ushort needs no teardown, and the allocator is unused.
	/// </summary>
	internal static void DestroyUShort(NativeLayouts.UShortAllocator* _Al, ushort* _Ptr)
	{
	}

	internal static UGC.UGIndexPackage** PassIndexPackagePointer(UGC.UGIndexPackage** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Stores the pointer held in *_V0 into the slot *_Ptr by copying its eight bytes as a long.
	/// The package itself is not duplicated, so both slots then refer to one object. A null _Ptr
	/// skips the write.
	/// </summary>
	internal static void AssignIndexPackage(NativeLayouts.IndexPackageAllocator* _Al, UGC.UGIndexPackage** _Ptr, UGC.UGIndexPackage** _V0)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_V0;
		}
	}

	/// <summary>
	/// Empty, so the package the slot points to is left untouched.
	/// </summary>
	internal static void DestroyIndexPackage(NativeLayouts.IndexPackageAllocator* _Al, UGC.UGIndexPackage** _Ptr)
	{
	}

	internal static UGC.UGSelectionInfo* PassSelectionInfo(UGC.UGSelectionInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGSelectionInfo* PassSelectionInfoPointer(UGC.UGSelectionInfo* _Arg)
	{
		return _Arg;
	}

	internal static UGC.UGNode** PassNodePointer(UGC.UGNode** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same eight-byte pointer copy as AssignIndexPackage, applied to node slots, so both slots
	/// then refer to the same node.
	/// </summary>
	internal static void AssignNode(NativeLayouts.NodeAllocator* _Al, UGC.UGNode** _Ptr, UGC.UGNode** _V0)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_V0;
		}
	}

	/// <summary>
	/// Empty; the node referenced by the slot gets no cleanup call.
	/// </summary>
	internal static void DestroyNode(NativeLayouts.NodeAllocator* _Al, UGC.UGNode** _Ptr)
	{
	}

	internal static UGC.UGMesh** PassMeshPointer(UGC.UGMesh** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the mesh pointer stored at _V0 into _Ptr as a raw long, leaving the mesh itself
	/// shared.
	/// </summary>
	internal static void AssignMesh(NativeLayouts.MeshAllocator* _Al, UGC.UGMesh** _Ptr, UGC.UGMesh** _V0)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_V0;
		}
	}

	internal static void DestroyMesh(NativeLayouts.MeshAllocator* _Al, UGC.UGMesh** _Ptr)
	{
	}

	internal static OGDC.OgdcPoint3D* PassPoint3D(OGDC.OgdcPoint3D* _Arg)
	{
		return _Arg;
	}

	internal static OGDC.OgdcPoint3D* PassPoint3DPointer(OGDC.OgdcPoint3D* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Tears down the raster band at _Ptr through bqpe without freeing its memory, and ignores the
	/// allocator. DeleteRasterBand can also free the memory.
	/// </summary>
	internal unsafe static void DestroyRasterBand(NativeLayouts.RasterBandAllocator* self, UGC.UGRasterBandInfo* _Ptr)
	{
		Module1.bqpe(_Ptr);
	}

	/// <summary>
	/// Empty, so the pyramid info at _Ptr gets no cleanup call; the next three Destroy methods are
	/// empty in the same way.
	/// </summary>
	internal unsafe static void DestroyPyramidInfo(NativeLayouts.PyramidInfoAllocator* self, UGC.PyramidInfo* _Ptr)
	{
	}

	internal unsafe static void DestroyMosaicBandInfo(NativeLayouts.MosaicBandAllocator* self, UGC.UGMosaicBandInfo* _Ptr)
	{
	}

	internal unsafe static void DestroyMosaicPyramidInfo(NativeLayouts.MosaicPyramidAllocator* self, UGC.UGMosaicPyramidInfo* _Ptr)
	{
	}

	internal unsafe static void DestroyPointerHolder(NativeLayouts.PointerHolderAllocator* self, NativeLayouts.PointerHolder* _Ptr)
	{
	}

	/// <summary>
	/// Calls bpyv on the point in place; its storage is not released here.
	/// </summary>
	internal unsafe static void DestroyPoint3D(NativeLayouts.Point3DAllocator* self, OGDC.OgdcPoint3D* _Ptr)
	{
		Module1.bpyv(_Ptr);
	}

	internal static NativeLayouts.ReferenceHandleA* PassReferenceHandleA(NativeLayouts.ReferenceHandleA* _Arg)
	{
		return _Arg;
	}

	internal static NativeLayouts.ReferenceHandleB* PassReferenceHandleB(NativeLayouts.ReferenceHandleB* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards _First, _Last, _Dest and _Al to bmts with a default iterator tag and returns
	/// whatever pointer bmts returns.
	/// </summary>
	internal static uint* CopyUIntRange(NativeLayouts.UIntIterator _First, NativeLayouts.UIntIterator _Last, uint* _Dest, NativeLayouts.UIntAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag iter = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		return Module1.bmts(_First, _Last, _Dest, _Al, iter);
	}

	internal static uint* PassUIntPointer(uint* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Returns the tag argument and ignores the pointer argument.
	/// </summary>
	internal static NativeLayouts.random_access_iterator_tag* PassIteratorTag(NativeLayouts.random_access_iterator_tag* tag, uint** pointer)
	{
		return tag;
	}

	/// <summary>
	/// Hands the three bounds to bmtu with two zero long arguments; the tag parameter is not used.
	/// </summary>
	internal static void RotateUIntRange(uint* _First, uint* _Mid, uint* _Last, NativeLayouts.random_access_iterator_tag tag)
	{
		Module1.bmtu(_First, _Mid, _Last, 0L, 0L);
	}

	/// <summary>
	/// Moves the address stored at *_Where by _Off uint elements, scaling each step by four bytes.
	/// With *_Where at 0x1000 and _Off 3, the slot becomes 0x100C. A negative _Off moves the
	/// address backward.
	/// </summary>
	internal static void AdvanceUIntPointer(uint** _Where, long _Off)
	{
		*(long*)_Where = *(long*)_Where + _Off * 4L;
	}

	/// <summary>
	/// Calls bqpe to tear the band down, then lets bit 0 of flags decide whether delete also frees
	/// its storage. With flags 1 the object is destroyed and freed; with flags 0 it is only
	/// destroyed and its memory is left to its owner. The original pointer is returned either way,
	/// so once freed it must not be dereferenced.
	/// </summary>
	internal unsafe static void* DeleteRasterBand(UGC.UGRasterBandInfo* self, uint flags)
	{
		Module1.bqpe(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Same flag rule as DeleteRasterBand, with bpyv as the teardown step for a 3D point.
	/// </summary>
	internal unsafe static void* DeletePoint3D(OGDC.OgdcPoint3D* self, uint flags)
	{
		Module1.bpyv(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Same guarded in-place copy as ConstructRasterBandInfo: a null target is a no-op, and
	/// delete(_Ptr2, _Ptr) runs only if bqpg throws.
	/// </summary>
	internal unsafe static void AssignRasterBand(NativeLayouts.RasterBandAllocator* self, UGC.UGRasterBandInfo* _Ptr, UGC.UGRasterBandInfo* _Val)
	{
		UGC.UGRasterBandInfo* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bqpg(_Ptr, _Val);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// A plain ushort copy guarded against a null target, identical in effect to AssignUShort.
	/// </summary>
	internal unsafe static void CopyUShortValue(NativeLayouts.UShortAllocator* self, ushort* _Ptr, ushort* _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	internal unsafe static void CopyIndexPackageValue(NativeLayouts.IndexPackageAllocator* self, UGC.UGIndexPackage** _Ptr, UGC.UGIndexPackage** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	internal unsafe static void CopyNodeValue(NativeLayouts.NodeAllocator* self, UGC.UGNode** _Ptr, UGC.UGNode** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	internal unsafe static void CopyMeshValue(NativeLayouts.MeshAllocator* self, UGC.UGMesh** _Ptr, UGC.UGMesh** _Val)
	{
		if (_Ptr != null)
		{
			*(long*)_Ptr = *(long*)_Val;
		}
	}

	/// <summary>
	/// Third copy of the guarded bqpg construction, after ConstructRasterBandInfo and
	/// AssignRasterBand; a change to the cleanup rule should be made in all three.
	/// </summary>
	internal unsafe static void CopyRasterBandValue(NativeLayouts.RasterBandAllocator* self, UGC.UGRasterBandInfo* _Ptr, UGC.UGRasterBandInfo* _V0)
	{
		UGC.UGRasterBandInfo* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bqpg(_Ptr, _V0);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Empty release routines: none of these four touches the stored value or the object a stored
	/// pointer refers to.
	/// </summary>
	internal unsafe static void ReleaseUShort(NativeLayouts.UShortAllocator* self, ushort* _Ptr)
	{
	}

	internal unsafe static void ReleaseIndexPackage(NativeLayouts.IndexPackageAllocator* self, UGC.UGIndexPackage** _Ptr)
	{
	}

	internal unsafe static void ReleaseNode(NativeLayouts.NodeAllocator* self, UGC.UGNode** _Ptr)
	{
	}

	internal unsafe static void ReleaseMesh(NativeLayouts.MeshAllocator* self, UGC.UGMesh** _Ptr)
	{
	}

	/// <summary>
	/// Counterpart of CopyUIntRange whose bounds are NativeRecord8Byte95 cursors. It defers to bmuh
	/// with a default tag and returns bmuh's result.
	/// </summary>
	internal static uint* CopyUIntRangeBackward(NativeLayouts.NativeRecord8Byte95 _First, NativeLayouts.NativeRecord8Byte95 _Last, uint* _Dest, NativeLayouts.UIntAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag iter = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		return Module1.bmuh(_First, _Last, _Dest, _Al, iter);
	}

	/// <summary>
	/// Returns null whatever pointer is passed in.
	/// </summary>
	internal static uint* NullUIntPointer(uint* pointer)
	{
		return null;
	}

	/// <summary>
	/// Builds a default tag value; neither argument is read.
	/// </summary>
	internal static NativeLayouts._Nonscalar_ptr_iterator_tag CreateUIntIteratorTag(NativeLayouts.UIntIterator* iterator, uint** pointer)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a null long pointer and ignores its argument.
	/// </summary>
	internal static long* NullLongPointer(uint* pointer)
	{
		return null;
	}

	/// <summary>
	/// Same four-byte scaling as AdvanceUIntPointer; the tag parameter is not read.
	/// </summary>
	internal static void AdvanceUIntIterator(uint** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 4L;
	}

	/// <summary>
	/// Element distance between two cursors whose first eight bytes hold a uint address. The byte
	/// difference is shifted right by two to divide by four, so addresses 0x1010 and 0x1000 give 4.
	/// The arithmetic shift keeps the sign, so a self cursor that lies before _Right yields a
	/// negative count.
	/// </summary>
	internal static long DistanceUIntCursors(NativeLayouts.NativeRecord8Byte95* self, NativeLayouts.NativeRecord8Byte75* _Right)
	{
		return (*(long*)self - *(long*)_Right) >> 2;
	}

	/// <summary>
	/// Returns the address stored in the iterator's first eight bytes as a uint pointer, without
	/// reading the uint at that address.
	/// </summary>
	internal static uint* DereferenceUIntIterator(NativeLayouts.UIntIterator* self)
	{
		return (uint*)*(long*)self;
	}

	/// <summary>
	/// Steps the stored address forward by one uint (four bytes) and returns the same iterator, so
	/// calls can chain.
	/// </summary>
	internal static NativeLayouts.UIntIterator* IncrementUIntIterator(NativeLayouts.UIntIterator* self)
	{
		*(long*)self += 4L;
		return self;
	}

	/// <summary>
	/// Same four-byte distance rule as DistanceUIntCursors, applied to two NativeRecord8Byte75
	/// values.
	/// </summary>
	internal static long DistanceSentinels(NativeLayouts.NativeRecord8Byte75* self, NativeLayouts.NativeRecord8Byte75* _Right)
	{
		return (*(long*)self - *(long*)_Right) >> 2;
	}

	internal static uint* DereferenceUIntCursor(NativeLayouts.NativeRecord8Byte95* self)
	{
		return (uint*)*(long*)self;
	}

	/// <summary>
	/// Adds four bytes to the cursor's stored address and hands back the cursor itself.
	/// </summary>
	internal static NativeLayouts.NativeRecord8Byte95* IncrementUIntCursor(NativeLayouts.NativeRecord8Byte95* self)
	{
		*(long*)self += 4L;
		return self;
	}

	internal static NativeLayouts._Nonscalar_ptr_iterator_tag CreateUIntCursorTag(NativeLayouts.NativeRecord8Byte95* cursor, uint** pointer)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies one 32-bit value from _V0 into _Ptr, reading both through int pointers, which keeps
	/// the bit pattern. The try/finally mirrors the raster-band helpers, so the delete branch runs
	/// only if the copy itself raises an exception.
	/// </summary>
	internal unsafe static void AssignUIntValue(NativeLayouts.UIntAllocator* self, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Swaps two 32-bit values through a temporary; reading them as int changes no bits.
	/// </summary>
	internal unsafe static void SwapUIntValues(uint* _Left, uint* _Right)
	{
		int leftValue = *(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = leftValue;
	}

	internal static uint* PassUIntRef(uint* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same guarded 32-bit copy as AssignUIntValue, used here for construction.
	/// </summary>
	internal unsafe static void ConstructUIntValue(NativeLayouts.UIntAllocator* self, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Allocator-typed variant of the guarded 32-bit copy; _Al is not read. ConstructUIntWithAlloc,
	/// CopyUIntWithAlloc and AssignUIntCopy share this body.
	/// </summary>
	internal unsafe static void AssignUIntWithAlloc(NativeLayouts.UIntStorageAllocator* _Al, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Same swap as SwapUIntValues.
	/// </summary>
	internal unsafe static void SwapUIntPair(uint* _Left, uint* _Right)
	{
		int leftValue = *(int*)_Left;
		*(int*)_Left = *(int*)_Right;
		*(int*)_Right = leftValue;
	}

	internal unsafe static void ConstructUIntWithAlloc(NativeLayouts.UIntStorageAllocator* _Al, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal unsafe static void CopyUIntWithAlloc(NativeLayouts.UIntStorageAllocator* self, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal static uint* PassUIntHandle(uint* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignUIntCopy(NativeLayouts.UIntStorageAllocator* self, uint* _Ptr, uint* _V0)
	{
		uint* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			*(int*)_Ptr = *(int*)_V0;
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Passes the handler value read from aifw to signal for seven signal numbers, one call each in
	/// a fixed order. The values signal returns are not kept. RaiseSignalSetB through
	/// RaiseSignalSetK repeat this with a different handler field.
	/// </summary>
	internal unsafe static void RaiseSignalSetA()
	{
		long handler = Module1.aifw;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Same registration sequence, with aigu as the handler.
	/// </summary>
	internal unsafe static void RaiseSignalSetB()
	{
		long handler = Module1.aigu;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetC()
	{
		long handler = Module1.aihn;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetD()
	{
		long handler = Module1.aiii;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetE()
	{
		long handler = Module1.aijc;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetF()
	{
		long handler = Module1.aijy;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetG()
	{
		long handler = Module1.ailc;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetH()
	{
		long handler = Module1.ailu;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetI()
	{
		long handler = Module1.aimm;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	internal unsafe static void RaiseSignalSetJ()
	{
		long handler = Module1.aion;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Copies the first eight bytes of self, a stored address, into result and returns result;
	/// nothing else in either block is touched.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord8Byte77* CopyAegToEgw(NativeLayouts.NativeBlock14* self, NativeLayouts.NativeRecord8Byte77* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Stores the histogram address in the record's first eight bytes. _Pvector is not read, so the
	/// record carries only the raw position.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord8Byte77* InitEgwFromHistogram(NativeLayouts.NativeRecord8Byte77* self, OGDC.OgdcHistogram* _Parg, NativeLayouts._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Moves the stored address by _Off steps of 56 bytes: an offset of 2 adds 112, and -1
	/// subtracts 56. Returns self for chaining.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord8Byte77* AdvanceEgw(NativeLayouts.NativeRecord8Byte77* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 56L;
		return self;
	}

	/// <summary>
	/// Same 56-byte stride as AdvanceEgw, applied to a NativeRecord8Of11.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord8Of11* AdvanceLa(NativeLayouts.NativeRecord8Of11* self, long _Off)
	{
		*(long*)self = *(long*)self + _Off * 56L;
		return self;
	}

	/// <summary>
	/// Forwards the start pointer, count and allocator to bnby with a zero long and a default tag.
	/// </summary>
	internal unsafe static void FillHistogramRange(OGDC.OgdcHistogram* _First, ulong _Count, NativeLayouts.HistogramAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag iter = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		Module1.bnby(_First, _Count, _Al, 0L, iter);
	}

	internal unsafe static OGDC.OgdcHistogram* NullHistogramPointer(OGDC.OgdcHistogram* pointer)
	{
		return null;
	}

	/// <summary>
	/// Forwards the source bounds, destination and allocator to bncc with a zero long, and returns
	/// bncc's pointer.
	/// </summary>
	internal unsafe static OGDC.OgdcHistogram* CopyHistogramRange(OGDC.OgdcHistogram* _First, OGDC.OgdcHistogram* _Last, OGDC.OgdcHistogram* _Dest, NativeLayouts.HistogramAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag iter = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		return Module1.bncc(_First, _Last, _Dest, _Al, 0L, iter);
	}

	/// <summary>
	/// Calls the one-argument bpyj on the histogram at _Ptr and skips a null target. If bpyj
	/// throws, delete(_Ptr2, _Ptr) runs before the exception leaves. InitHistogram and
	/// ReleaseHistogram run an identical body.
	/// </summary>
	internal unsafe static void DestroyHistogram2(NativeLayouts.HistogramAllocator* self, OGDC.OgdcHistogram* _Ptr)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal unsafe static OGDC.OgdcHistogram* PassHistogramPointer(OGDC.OgdcHistogram* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void InitHistogram(NativeLayouts.HistogramBufferAllocator* _Al, OGDC.OgdcHistogram* _Ptr)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal unsafe static void ReleaseHistogram(NativeLayouts.HistogramBufferAllocator* self, OGDC.OgdcHistogram* _Ptr)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Two-argument form: bpyj receives both the target and the source _V0. A null target is a
	/// no-op, and a throw from bpyj triggers delete on the target.
	/// </summary>
	internal unsafe static void AssignHistogram(NativeLayouts.HistogramAllocator* self, OGDC.OgdcHistogram* _Ptr, OGDC.OgdcHistogram* _V0)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr, _V0);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal static OGDC.OgdcHistogram* PassHistogramRef(OGDC.OgdcHistogram* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same two-argument bpyj copy as AssignHistogram, taking the buffer allocator type;
	/// AssignHistogramValue below is identical.
	/// </summary>
	internal unsafe static void ConstructHistogramValue(NativeLayouts.HistogramBufferAllocator* _Al, OGDC.OgdcHistogram* _Ptr, OGDC.OgdcHistogram* _V0)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr, _V0);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	internal unsafe static void AssignHistogramValue(NativeLayouts.HistogramBufferAllocator* self, OGDC.OgdcHistogram* _Ptr, OGDC.OgdcHistogram* _V0)
	{
		OGDC.OgdcHistogram* _Ptr2 = _Ptr;
		bool succeeded = false;
		try
		{
			if (_Ptr == null)
			{
				succeeded = true;
				return;
			}
			Module1.bpyj(_Ptr, _V0);
			succeeded = true;
		}
		finally
		{
			if (!succeeded)
			{
				Module1.delete(_Ptr2, _Ptr);
			}
		}
	}

	/// <summary>
	/// Reinterprets both blocks as EhpValue, passes them to bnem, then returns self so assignments
	/// can chain.
	/// </summary>
	internal unsafe static OGDC.NativeBlock16Unit23* AssignOgdcProfileMap(OGDC.NativeBlock16Unit23* self, OGDC.NativeBlock16Unit23* other)
	{
		Module1.bnem((NativeLayouts.EhpValue*)self, (NativeLayouts.EhpValue*)other);
		return self;
	}

	/// <summary>
	/// Runs bndr on the handle, frees it with delete only when bit 0 of flags is set, and returns
	/// the original pointer.
	/// </summary>
	internal unsafe static void* DeleteUGBlockHandle(UGC.UGBlockHandle* self, uint flags)
	{
		Module1.bndr(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Same flag rule, with bndt as the teardown.
	/// </summary>
	internal unsafe static void* DeleteUGBlockTable(UGC.UGBlockTable* self, uint flags)
	{
		Module1.bndt(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Registers ajhg for the same seven signal numbers as the other RaiseSignalSet methods.
	/// </summary>
	internal unsafe static void RaiseSignalSetK()
	{
		long handler = Module1.ajhg;
		Module1.signal(2, handler);
		Module1.signal(4, handler);
		Module1.signal(8, handler);
		Module1.signal(11, handler);
		Module1.signal(15, handler);
		Module1.signal(21, handler);
		Module1.signal(22, handler);
	}

	/// <summary>
	/// Reinterprets the handle as NativeBlock77 and passes it to bnfc; DestroyImageDataAllocator
	/// makes the same call on an already-typed block.
	/// </summary>
	internal unsafe static void DestroyOgdcHandleM(OGDC.NativeBlock32Unit16* self)
	{
		Module1.bnfc((NativeLayouts.NativeBlock77*)self);
	}

	internal unsafe static void DestroyOgdcHandleN(OGDC.NativeBlock32Unit08* self)
	{
		Module1.bnfq((NativeLayouts.NativeBlock68*)self);
	}

	internal unsafe static void DestroyOgdcHandleO(OGDC.NativeBlock32Unit05* self)
	{
		Module1.bnge((NativeLayouts.NativeBlock66*)self);
	}

	/// <summary>
	/// Native callback raised before the map draws. pWnd is the IntPtr form of a GCHandle whose
	/// target must be a Map; if the target is null, nothing happens and *bCancel keeps its incoming
	/// value. Otherwise a MapPainter wraps the native graphics, the incoming cancel byte becomes a
	/// bool in the event args, and OnDrawing runs the handlers.
	/// </summary>
	internal unsafe static void DrawingCallBack(long pWnd, byte* bCancel, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			// bqic yields the UGDrawing pointer for the map's native handle, which the painter
			// pairs with the graphics passed in.
			MapPainter value = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			byte b;
			// Any nonzero byte counts as true, so an incoming value of 2 still arrives as Cancel =
			// true.
			if (*bCancel != 0)
			{
				b = 1;
			}
			else
			{
				b = 0;
			}
			MapDrawingEventArgs mapDrawingEventArgs = new MapDrawingEventArgs(map, b != 0, value);
			// Handlers may change Cancel; the next line writes their choice back through bCancel
			// as a one-byte bool.
			map.OnDrawing(mapDrawingEventArgs);
			*(bool*)bCancel = mapDrawingEventArgs.Cancel;
		}
	}

	/// <summary>
	/// After drawing, wraps the same graphics in a painter, raises OnDrawn, and calls
	/// RealeaseGraphics on the painter once the handlers return.
	/// </summary>
	internal unsafe static void DrawnCallBack(long pWnd, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			MapPainter mapPainter = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			MapDrawnEventArgs e = new MapDrawnEventArgs(map, mapPainter);
			map.OnDrawn(e);
			mapPainter.RealeaseGraphics();
		}
	}

	/// <summary>
	/// Progress callback with nPercent. Handlers see the incoming cancel flag through the event
	/// args. The native flag may then be recomputed from the control's escape state, and the two
	/// decisions are combined into the byte written back.
	/// </summary>
	internal unsafe static void DrawContinuingCallBack(int nPercent, byte* bCancel, long pWnd)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			byte b;
			if (*bCancel != 0)
			{
				b = 1;
			}
			else
			{
				b = 0;
			}
			MapDrawContinuingEventArgs mapDrawContinuingEventArgs = new MapDrawContinuingEventArgs(map, nPercent, b != 0);
			map.OnDrawContinuing(mapDrawContinuingEventArgs);
			// Applies only when the map is inside a control: the control's m_needPaint is cleared
			// here and set back to true at the end.
			if (map.m_mapControl != null)
			{
				SuperMap.UI.Action action = map.m_mapControl.Action;
				void* ptr = map.m_mapControl.m_controlHandle;
				map.m_mapControl.m_needPaint = false;
				bool isActionPrior = map.m_mapControl.IsActionPrior;
				// When the control's action has priority, the native flag is replaced. It becomes
				// 1 only if IsEscape reports an escape for the current action, and is then
				// overwritten with whether the mouse is inside the control. So an escape with the
				// mouse outside yields 0, and an escape with it inside yields 1.
				if (isActionPrior)
				{
					byte b4 = (byte)(Map.IsEscape(action, ptr) ? 1 : 0);
					*bCancel = b4;
					if (b4 != 0)
					{
						bool value = SuperMap.Data.Toolkit.IsMouseInControl(ptr);
						*(bool*)bCancel = value;
					}
				}
			}
			// The final flag is the OR of the native value and the handler's Cancel. A native 0
			// with handler Cancel true gives 1, and a native 1 cannot be undone by a handler.
			bool cancel = *bCancel != 0 || mapDrawContinuingEventArgs.Cancel;
			byte b5;
			if (cancel)
			{
				b5 = 1;
			}
			else
			{
				b5 = 0;
			}
			*bCancel = b5;
			if (map.m_mapControl != null)
			{
				map.m_mapControl.m_needPaint = true;
			}
		}
	}

	/// <summary>
	/// Asks the map's control to repaint through Invalidate(false). A map without a control is
	/// ignored. An ArgumentException raised anywhere in the block is swallowed, so the request is
	/// dropped rather than propagated.
	/// </summary>
	internal static void RefreshCallBack(long pWnd)
	{
		try
		{
			GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
			Map map = (Map)target.Target;
			if (map != null)
			{
				MapControl mapControl = map.m_mapControl;
				if (mapControl != null)
				{
					mapControl.Invalidate(false);
				}
			}
		}
		catch (ArgumentException)
		{
		}
	}

	/// <summary>
	/// Tracking-layer pre-draw callback. Handlers receive the tracking layer, an empty geometry
	/// list they may fill, the incoming cancel value and a painter. If they do not cancel and
	/// Geometries is still non-null, each listed geometry's native handle is passed to bqqk in list
	/// order. The painter's graphics are released afterwards in both cases.
	/// </summary>
	internal unsafe static void MapTrackingLayerDrawingCallBack(long pWnd, byte* bCancel, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			MapPainter value = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			byte b;
			if (*bCancel != 0)
			{
				b = 1;
			}
			else
			{
				b = 0;
			}
			TrackingLayerDrawingEventArgs trackingLayerDrawingEventArgs = new TrackingLayerDrawingEventArgs(map.TrackingLayer, new List<Geometry>(), b != 0, value);
			map.OnTrackingLayerDrawing(trackingLayerDrawingEventArgs);
			// Cancel is written back before any geometries are handled, so the native side sees
			// the handler's choice even when the list is empty.
			byte b4 = (byte)(trackingLayerDrawingEventArgs.Cancel ? 1 : 0);
			*bCancel = b4;
			if (b4 == 0 && trackingLayerDrawingEventArgs.Geometries != null)
			{
				UGC.UGDrawing* ptr = Module1.bqic(map.ugcHandle);
				foreach (Geometry geometry in trackingLayerDrawingEventArgs.Geometries)
				{
					Module1.bqqk(ptr, (UGC.UGGeometry*)geometry.ugcHandle);
				}
			}
			value.RealeaseGraphics();
		}
	}

	/// <summary>
	/// Raises OnTrackingLayerDrawn with a painter over the supplied graphics, then releases the
	/// painter's graphics.
	/// </summary>
	internal unsafe static void MapTrackingLayerDrawnCallBack(long pWnd, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			MapPainter mapPainter = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			TrackingLayerDrawnEventArgs e = new TrackingLayerDrawnEventArgs(map.TrackingLayer, mapPainter);
			map.OnTrackingLayerDrawn(e);
			mapPainter.RealeaseGraphics();
		}
	}

	/// <summary>
	/// Follows the same painter, event and release order for dynamic layers before drawing; there
	/// is no cancel flag here.
	/// </summary>
	internal unsafe static void MapDynamicLayersDrawingCallBack(long pWnd, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			MapPainter mapPainter = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			DynamicLayersDrawingEventArgs e = new DynamicLayersDrawingEventArgs(map.DynamicLayers, mapPainter);
			map.OnDynamicLayersDrawing(e);
			mapPainter.RealeaseGraphics();
		}
	}

	/// <summary>
	/// Post-draw counterpart for dynamic layers, in the same order.
	/// </summary>
	internal unsafe static void MapDynamicLayersDrawnCallBack(long pWnd, UGC.UGGraphics* pGraphics)
	{
		GCHandle target = GCHandle.FromIntPtr(new IntPtr(pWnd));
		Map map = (Map)target.Target;
		if (map != null)
		{
			MapPainter mapPainter = new MapPainter(Module1.bqic(map.ugcHandle), pGraphics);
			DynamicLayersDrawnEventArgs e = new DynamicLayersDrawnEventArgs(map.DynamicLayers, mapPainter);
			map.OnDynamicLayersDrawn(e);
			mapPainter.RealeaseGraphics();
		}
	}

	/// <summary>
	/// Runs bqwl on the native map and frees its memory when bit 0 of flags is set; returns the
	/// pointer it was given.
	/// </summary>
	internal unsafe static void* DeleteUGMap(UGC.UGMap* self, uint flags)
	{
		Module1.bqwl(self);
		if ((flags & 1u) != 0u)
		{
			Module1.delete(self);
		}
		return self;
	}

	/// <summary>
	/// Reinterprets the projection listener as a UGRefTranslaterListener and passes it to bqty.
	/// </summary>
	internal static void ReleaseTransListener(UGPrjTransListener* listener)
	{
		Module1.bqty((UGC.UGRefTranslaterListener*)listener);
	}

	/// <summary>
	/// Two-step teardown: aots runs first on the handle viewed as NativeLayoutBlock23, then bnej
	/// runs on the original handle.
	/// </summary>
	internal static void DestroyOgdcStringHandle(OGDC.NativeBlock32Unit92* handle)
	{
		Module1.aots((NativeLayouts.NativeLayoutBlock23*)handle);
		Module1.bnej(handle);
	}

	/// <summary>
	/// Looks up the slot for rkey with bngn and writes the pointer held in *newValue into it as
	/// eight raw bytes. The slot's previous pointer is overwritten, and nothing here releases what
	/// it pointed to.
	/// </summary>
	internal unsafe static void AssignProfileValue(OGDC.NativeBlock16Unit23* self, OGDC.OgdcUnicodeString* rkey, UGProfileData** newValue)
	{
		*(long*)Module1.bngn((NativeLayouts.ProfileMap*)self, rkey) = *(long*)newValue;
	}

	/// <summary>
	/// Same bnem assignment as AssignOgdcProfileMap, typed on ProfileMap; returns self.
	/// </summary>
	internal static NativeLayouts.ProfileMap* AssignProfileMapValue(NativeLayouts.ProfileMap* self, NativeLayouts.ProfileMap* _Right)
	{
		Module1.bnem((NativeLayouts.EhpValue*)self, (NativeLayouts.EhpValue*)_Right);
		return self;
	}

	/// <summary>
	/// Passes the block to bnfc, the same call DestroyOgdcHandleM makes after its cast.
	/// </summary>
	internal unsafe static void DestroyImageDataAllocator(NativeLayouts.NativeBlock77* self)
	{
		Module1.bnfc(self);
	}

	internal unsafe static void DestroyImageListAllocator(NativeLayouts.NativeBlock68* self)
	{
		Module1.bnfq(self);
	}

	internal unsafe static void DestroyImageCache(NativeLayouts.NativeBlock66* self)
	{
		Module1.bnge(self);
	}

	/// <summary>
	/// Treats the block's first eight bytes as an address and passes it to delete; the block itself
	/// is not freed. FreeResourceHandleB and FreeResourceOwner do the same for other layouts.
	/// </summary>
	internal unsafe static void FreeResourceHandle(NativeLayouts.NativeBlock16Bytes17* self)
	{
		Module1.delete(*(long*)self);
	}

	internal unsafe static void FreeResourceHandleB(NativeLayouts.NativeRecord077* self)
	{
		Module1.delete(*(long*)self);
	}

	/// <summary>
	/// Reinterprets the entry as an OgdcUnicodeString and passes it to bpvx.
	/// </summary>
	internal unsafe static void DestroyUGBlockEntry(UGC.UGBlockTable.Entry* self)
	{
		Module1.bpvx((OGDC.OgdcUnicodeString*)self);
	}

	/// <summary>
	/// Returns the slot pointer bngn finds for rkey without reading or changing it;
	/// AssignProfileValue writes through that same slot.
	/// </summary>
	internal unsafe static UGProfileData** FindProfileValue(OGDC.NativeBlock16Unit23* self, OGDC.OgdcUnicodeString* rkey)
	{
		return Module1.bngn((NativeLayouts.ProfileMap*)self, rkey);
	}

	/// <summary>
	/// Copies the eight-byte stored value from self to result and returns result.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock8Bytes26* CopyEhpToEhe(NativeLayouts.EhpValue* self, NativeLayouts.NativeBlock8Bytes26* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void FreeResourceOwner(NativeLayouts.NativeRecord005* self)
	{
		Module1.delete(*(long*)self);
	}

	/// <summary>
	/// Returns result as given and never reads self; ReturnResourceRefRight below does the same.
	/// </summary>
	internal unsafe static NativeLayouts.ResourceRef* PassResourceRef(NativeLayouts.NativeRecord005* self, NativeLayouts.ResourceRef* result)
	{
		return result;
	}

	internal unsafe static NativeLayouts.ResourceRef* ReturnResourceRefRight(NativeLayouts.ResourceRef* self, NativeLayouts.ResourceRef* result)
	{
		return result;
	}

	/// <summary>
	/// Copies the block's leading eight bytes into result, which then holds the same address.
	/// </summary>
	internal unsafe static NativeLayouts.NativeRecord8Of73* CopyImageDataToBuffer(NativeLayouts.NativeBlock77* self, NativeLayouts.NativeRecord8Of73* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Empty: no pointer between _First and _Last is released, and self is left untouched.
	/// </summary>
	internal unsafe static void ReleaseImageDataRange(NativeLayouts.NativeBlock77* self, UGC.UGImageData** _First, UGC.UGImageData** _Last)
	{
	}

	/// <summary>
	/// Empty: neither argument is read.
	/// </summary>
	internal unsafe static void ReleaseResourceSet(NativeLayouts.Blob24Item73* self, NativeLayouts.ResourceSet* resources)
	{
	}
}
