/*
 * Manages native arrays of principal component eigenvalue records (88 bytes each) and info records
 * (32 bytes each), and the storage of several schematic lists, all through raw pointers. Every
 * allocator here multiplies a count by a fixed element size and caps the count so that product
 * fits in 64 bits. It then calls @new, and on an over-cap count or a null block it calls avsc and
 * returns null; the matching deallocators pass the block to delete and ignore the count. An
 * iterator is one 64-bit address in its first eight bytes, so advancing, comparing and measuring
 * distance are plain arithmetic on that word. The list and storage clear methods forward to the
 * same shared routines, and three methods each install one handler for the same seven signal
 * numbers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CppStandardLib;
using GeoCore;
using NativeInterop;

internal partial class Module1
{
	// delete and avsc are declared once, in Module1.cs.

	internal unsafe static InfoAllocator* ReturnSecondInfoAllocator(InfoAllocator* self, InfoAllocator* result)
	{
		// Returns the second argument unchanged; self is never read.
		return result;
	}

	/// <summary>
	/// Frees the whole block with delete and never reads _Count, so the block must come from one
	/// allocation such as AllocateInfos, whatever count is passed.
	/// </summary>
	internal unsafe static void DeallocateInfos(InfoAllocator* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Ptr, ulong _Count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static ulong EigenValueMaxCount(NativeBlock26* self)
	{
		// This is the largest count n for which n * 88 still fits in 64 bits: 209622091746699450 *
		// 88 = 18446744073709551600, and one more element would wrap. It matches the cap checked
		// by AllocateEigenValues, AllocateEigenValueBlock and AllocateEigenValueArray.
		return 209622091746699450uL;
	}

	internal unsafe static EigenValueAllocator* EigenValueAllocatorSelf(EigenValueAllocator* self)
	{
		return self;
	}

	internal unsafe static void DeallocateEigenValues(EigenValueAllocator* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Ptr, ulong unusedCount)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static EigenValueAllocatorBase* EigenValueBaseSelf(EigenValueAllocatorBase* self)
	{
		return self;
	}

	/// <summary>
	/// Rebinding keeps no state: _Right is ignored and self is returned as is.
	/// </summary>
	internal unsafe static EigenValueAllocatorBase* RebindEigenValueBase(EigenValueAllocatorBase* self, EigenValueAllocator* _Right)
	{
		return self;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* AllocateEigenValues(EigenValueAllocatorBase* self, ulong _Count)
	{
		void* result = null;
		// A zero count skips @new and returns null, so an empty request never allocates and
		// callers must accept null as an empty block.
		if (_Count != 0uL)
		{
			// Above the cap, _Count * 88 would wrap past 64 bits and ask for a much smaller block
			// than intended; avsc is called and null returned instead.
			if (209622091746699450uL < _Count)
			{
				avsc();
				return null;
			}
			// The byte size is count times 88; for example, 3 eigenvalue records request 264
			// bytes.
			result = @new(_Count * 88uL);
			// A null block from @new takes the same avsc-then-null path as an over-cap count.
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue*)result;
	}

	internal unsafe static EigenValueAllocator* AssignSameEigenValueAllocator(EigenValueAllocator* self, EigenValueAllocator* _Al)
	{
		// Assignment between these allocators copies nothing; the left operand is returned.
		return self;
	}

	internal unsafe static ulong InfoMaxCount(NativeBlock27* self)
	{
		// 576460752303423487 is 2^59 - 1, and times 32 it gives 2^64 - 32, so every count up to
		// this cap has a byte size that fits in 64 bits for 32-byte info records.
		return 576460752303423487uL;
	}

	internal unsafe static void DeallocateInfoBase(InfoAllocatorBase* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Ptr, ulong unusedCount)
	{
		// Frees the block with delete; the count argument is not read.
		delete((void*)_Ptr);
	}

	internal unsafe static InfoAllocator* InfoAllocatorSelf(InfoAllocator* self)
	{
		return self;
	}

	internal unsafe static InfoAllocator* RebindInfoAllocator(InfoAllocator* self, InfoAllocatorBase* _Right)
	{
		// _Right is ignored, so the rebound allocator is just self.
		return self;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* AllocateInfos(InfoAllocator* self, ulong _Count)
	{
		void* result = null;
		// Zero requests return null without touching @new, as in the eigenvalue allocators.
		if (_Count != 0uL)
		{
			// The 32-byte element size gives this cap; a larger count would overflow the size
			// computation, so avsc runs and null is returned.
			if (576460752303423487uL < _Count)
			{
				avsc();
				return null;
			}
			// Info records take 32 bytes each, so 5 records request 160 bytes.
			result = @new(_Count * 32uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo*)result;
	}

	internal unsafe static InfoAllocatorBase* AssignInfoAllocatorBase(InfoAllocatorBase* self, InfoAllocatorBase* _Al)
	{
		return self;
	}

	/// <summary>
	/// Stores the element address in the iterator's first eight bytes. _Pvector is not kept, so the
	/// iterator has no link back to its container.
	/// </summary>
	internal unsafe static TagPine* MakeEigenValueIterator(TagPine* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	/// <summary>
	/// Same layout as MakeEigenValueIterator: only the info record address is stored.
	/// </summary>
	internal unsafe static TagQuince* MakeInfoIterator(TagQuince* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static EigenValueAllocator* ReturnSecondEigenValueAllocator(EigenValueAllocator* self, EigenValueAllocator* result)
	{
		// Returns the second argument; self is unused.
		return result;
	}

	[SpecialName]
	internal unsafe static EigenValueAllocator* AssignEigenValueAllocator(EigenValueAllocator* self, EigenValueAllocator* right)
	{
		return self;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* AllocateEigenValueBlock(EigenValueAllocator* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (209622091746699450uL < _Count)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 88uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue*)result;
	}

	internal unsafe static ulong EigenValueBaseMaxCount(EigenValueAllocatorBase* self)
	{
		// The same 88-byte cap as the other eigenvalue max-count methods, so every size query
		// agrees with what the allocators accept.
		return 209622091746699450uL;
	}

	internal unsafe static InfoAllocatorBase* ReturnSecondInfoAllocatorBase(InfoAllocatorBase* self, InfoAllocatorBase* result)
	{
		return result;
	}

	internal unsafe static InfoAllocatorBase* InfoAllocatorBaseSelf(InfoAllocatorBase* self)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static InfoAllocatorBase* AssignInfoAllocatorBase2(InfoAllocatorBase* self, InfoAllocatorBase* right)
	{
		return self;
	}

	/// <summary>
	/// Follows AllocateInfos exactly, reached through the base allocator type; self is not read.
	/// </summary>
	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* AllocateInfoBlock(InfoAllocatorBase* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (576460752303423487uL < _Count)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 32uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo*)result;
	}

	internal unsafe static ulong InfoAllocatorMaxCount(InfoAllocator* self)
	{
		// All info max-count methods return this one cap, which matches the 32-byte allocation
		// limit.
		return 576460752303423487uL;
	}

	internal unsafe static ulong EigenValueAllocatorMaxSize(EigenValueAllocator* _Al)
	{
		return 209622091746699450uL;
	}

	internal unsafe static ulong InfoAllocatorBaseMaxCount(InfoAllocatorBase* _Al)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong EigenValueAllocatorMaxLength(EigenValueAllocator* self)
	{
		return 209622091746699450uL;
	}

	internal unsafe static ulong InfoAllocatorBaseMaxLength(InfoAllocatorBase* self)
	{
		return 576460752303423487uL;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEigenValueBases(EigenValueAllocatorBase* _Left, EigenValueAllocatorBase* _Right)
	{
		// Returns false without reading either pointer.
		return false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualInfoAllocators(InfoAllocator* _Left, InfoAllocator* _Right)
	{
		// Returns false without reading either pointer.
		return false;
	}

	internal unsafe static void DestroyInfoRange(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _First, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Last, InfoAllocator* _Al)
	{
	}

	/// <summary>
	/// unusedHint has no effect on where the block goes; the count is checked and scaled by 88
	/// exactly as in AllocateEigenValues.
	/// </summary>
	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* AllocateEigenValueArray(ulong _Count, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* unusedHint)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (209622091746699450uL < _Count)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 88uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue*)result;
	}

	/// <summary>
	/// The hint is ignored; counts are checked against the 32-byte cap and scaled by 32.
	/// </summary>
	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* AllocateInfoArray(ulong _Count, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* unusedHint)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (576460752303423487uL < _Count)
			{
				avsc();
				return null;
			}
			result = @new(_Count * 32uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo*)result;
	}

	internal unsafe static random_access_iterator_tag* ReturnRandomAccessTag(random_access_iterator_tag* self, BinAlder* iterator)
	{
		// Returns self; the iterator argument is not read.
		return self;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* CopyEigenValueRange(TagPine _First, TagPine _Last, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Dest, EigenValueAllocatorBase* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		// The tag is a default value carrying no data; the range, destination and allocator go to
		// aluu unchanged, and its result is returned.
		return aluu(_First, _Last, _Dest, _Al, tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsEigenValueBases(EigenValueAllocatorBase* _Left, EigenValueAllocatorBase* _Right)
	{
		// Returns true without reading either pointer.
		return true;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag MakeNonscalarTagEigenValue(UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* first, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* CopyEigenValueArray(UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _First, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Last, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Dest, EigenValueAllocatorBase* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		// Same forwarding as CopyEigenValueRange but over raw pointers, through aluw.
		return aluw(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* CopyInfoRange(TagQuince _First, TagQuince _Last, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Dest, InfoAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		// Info iterator range forwarded with a default tag to aluy.
		return aluy(_First, _Last, _Dest, _Al, tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualsInfoAllocators(InfoAllocator* _Left, InfoAllocator* _Right)
	{
		// Returns true without reading either pointer.
		return true;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag MakeNonscalarTagInfo(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* first, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* last)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* CopyInfoArray(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _First, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Last, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Dest, InfoAllocator* _Al)
	{
		_Nonscalar_ptr_iterator_tag tag = default(_Nonscalar_ptr_iterator_tag);
		// Raw info pointers forwarded with a default tag to alva.
		return alva(_First, _Last, _Dest, _Al, tag);
	}

	internal unsafe static void DestroyInfoRangeTagged(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _First, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Last, InfoAllocator* _Al, _Nonscalar_ptr_iterator_tag tag)
	{
	}

	internal unsafe static void DestroyDoubleRange(NativeBlock56* self, double* first, double* last)
	{
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag NonscalarTagForEigenValuePtr(TagPine* iterator, UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue** pointer)
	{
		// Returns a default tag whatever the iterator and pointer are.
		return default(_Nonscalar_ptr_iterator_tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEigenValueAllocators(EigenValueAllocator* left, EigenValueAllocator* right)
	{
		return true;
	}

	internal unsafe static _Nonscalar_ptr_iterator_tag NonscalarTagForInfoPtr(TagQuince* iterator, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo** pointer)
	{
		return default(_Nonscalar_ptr_iterator_tag);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualInfoAllocatorBases(InfoAllocatorBase* left, InfoAllocatorBase* right)
	{
		return true;
	}

	internal unsafe static void DestroyInfo(InfoAllocator* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Ptr)
	{
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* DereferenceEigenValueIterator(TagPine* self)
	{
		// Reads back the address stored by MakeEigenValueIterator.
		return *(UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue**)self;
	}

	/// <summary>
	/// Moves the stored address by one 88-byte eigenvalue record in place; an address of 1000
	/// becomes 1088.
	/// </summary>
	internal unsafe static TagPine* AdvanceEigenValueIterator(TagPine* self)
	{
		*(long*)self += 88L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualEigenValueIterators(TagPine* self, TagPine* _Right)
	{
		int result;
		// Only the stored addresses are compared, so iterators over different arrays differ unless
		// their addresses happen to match.
		if (*(long*)self != *(long*)_Right)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		// The int flag is narrowed to a byte and tested, so the result is true exactly when the
		// two addresses differ.
		return (byte)result != 0;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* DereferenceInfoIterator(TagQuince* self)
	{
		// Returns the info record address held in the iterator's first eight bytes.
		return *(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo**)self;
	}

	/// <summary>
	/// Steps the stored address by one 32-byte info record; 2000 becomes 2032.
	/// </summary>
	internal unsafe static TagQuince* AdvanceInfoIterator(TagQuince* self)
	{
		*(long*)self += 32L;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool NotEqualInfoIterators(TagQuince* self, TagQuince* _Right)
	{
		int result;
		// Same address comparison as NotEqualEigenValueIterators, on info iterators.
		if (*(long*)self != *(long*)_Right)
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		return (byte)result != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualEigenValueIterators(TagPine* self, TagPine* _Right)
	{
		// The exact complement of NotEqualEigenValueIterators, comparing the same eight bytes.
		return *(long*)self == *(long*)_Right;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool EqualInfoIterators(TagQuince* self, TagQuince* _Right)
	{
		// The complement of NotEqualInfoIterators.
		return *(long*)self == *(long*)_Right;
	}

	internal unsafe static void AssignEigenValueIterator(TagPine* self, TagPine* right)
	{
	}

	internal unsafe static void AssignInfoIterator(TagQuince* self, TagQuince* right)
	{
	}

	internal unsafe static double* ReturnDoublePointer(double* _Src)
	{
		// Returns the pointer unchanged.
		return _Src;
	}

	internal unsafe static random_access_iterator_tag* ReturnRandomAccessTagForDouble(random_access_iterator_tag* self, double** pointer)
	{
		return self;
	}

	internal unsafe static void RotateDoubleRange(double* _First, double* _Mid, double* _Last, random_access_iterator_tag tag)
	{
		// Forwards the three bounds to alwb with both extra arguments set to zero; the
		// random-access tag is not passed on.
		alwb(_First, _Mid, _Last, 0L, 0L);
	}

	/// <summary>
	/// Changes the caller's pointer in place through _Where, scaling the offset by 8. _Off = 3
	/// moves it 24 bytes forward, and _Off = -1 moves it back one double.
	/// </summary>
	internal unsafe static void AdvanceDoublePointer(double** _Where, long _Off)
	{
		*(long*)_Where += _Off * 8L;
	}

	internal unsafe static void DestroyInfoBase(InfoAllocatorBase* _Al, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Ptr)
	{
	}

	internal unsafe static long DoubleIteratorDistance(BinAlder* self, BinAlder* _Right)
	{
		// Subtraction binds before the shift, so the byte difference is divided by 8: addresses
		// 1024 and 1000 give 24 >> 3 = 3. The result is negative when self lies before _Right, and
		// it is exact when both point into the same double array.
		return *(long*)self - *(long*)_Right >> 3;
	}

	internal unsafe static long* NullDoublePointer(double* pointer)
	{
		// Returns null; the argument is not read.
		return null;
	}

	/// <summary>
	/// Same in-place scaling as AdvanceDoublePointer; the tag is ignored.
	/// </summary>
	internal unsafe static void AdvanceDoublePointerTagged(double** _Where, long _Off, random_access_iterator_tag tag)
	{
		*(long*)_Where += _Off * 8L;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* IdentityEigenValuePointer(UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Arg)
	{
		// Returns the pointer unchanged, as do the three identity methods that follow.
		return _Arg;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* IdentityEigenValuePointerAlt(UGPrincipalComponentAnalysisCA.UGPrimaryComponentEigenValue* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* IdentityInfoPointer(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* IdentityInfoPointerAlt(UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ReleaseInfoBase(InfoAllocatorBase* self, UGPrincipalComponentAnalysisCA.UGPrimaryComponentInfo* _Ptr)
	{
	}

	internal unsafe static void SwapDoubles(double* _Left, double* _Right)
	{
		// Swaps through a temporary copy, so when both pointers are the same the value is left as
		// it was.
		double temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static void SwapDoublesAlt(double* _Left, double* _Right)
	{
		// Same swap as SwapDoubles.
		double temp = *_Left;
		*_Left = *_Right;
		*_Right = temp;
	}

	internal unsafe static double* IdentityDoublePointer2(double* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void RegisterSignalsWithPqn()
	{
		// Reads pqn into a 64-bit handler value and installs it for seven signal numbers in turn.
		// RegisterSignalsWithPrd and RegisterSignalsWithQnr use the identical list, so whichever
		// of the three runs last owns every one of these signals.
		long pEhandler = pqn;
		signal(2, pEhandler);
		signal(4, pEhandler);
		signal(8, pEhandler);
		signal(11, pEhandler);
		signal(15, pEhandler);
		signal(21, pEhandler);
		signal(22, pEhandler);
	}

	internal unsafe static void RegisterSignalsWithPrd()
	{
		// Same seven signal numbers as RegisterSignalsWithPqn, with prd as the handler.
		long pEhandler = prd;
		signal(2, pEhandler);
		signal(4, pEhandler);
		signal(8, pEhandler);
		signal(11, pEhandler);
		signal(15, pEhandler);
		signal(21, pEhandler);
		signal(22, pEhandler);
	}

	internal unsafe static void RegisterSignalsWithQnr()
	{
		// Same seven signal numbers again, with qnr as the handler.
		long pEhandler = qnr;
		signal(2, pEhandler);
		signal(4, pEhandler);
		signal(8, pEhandler);
		signal(11, pEhandler);
		signal(15, pEhandler);
		signal(21, pEhandler);
		signal(22, pEhandler);
	}

	internal unsafe static void ClearScheElementList(Block32Item075* self)
	{
		// The list item is reinterpreted as NativeBlock32 and passed to amak, the routine
		// ClearScheElementStorage also calls, so the two entry points clear the same way.
		amak((NativeBlock32*)self);
	}

	internal unsafe static void ClearUGNetEdgeIDList(Block32Item078* self)
	{
		// Reinterprets the item as NativeBlock34 and shares amay with ClearUGNetEdgeIDStorage.
		amay((NativeBlock34*)self);
	}

	internal unsafe static void ClearUGNetEdgeList(Block32Item077* self)
	{
		// Reinterprets the item as NativeBlock33 and shares ambm with ClearUGNetEdgeStorage.
		ambm((NativeBlock33*)self);
	}

	internal unsafe static void ClearUGNetNodeList(Block32Item079* self)
	{
		// Reinterprets the item as NativeBlock35 and shares amca with ClearUGNetNodeStorage.
		amca((NativeBlock35*)self);
	}

	internal unsafe static Block16Item124* AssignNodeBaseHandle(Block16Item124* self, Block16Item124* right)
	{
		// Both handles are reinterpreted as NodeBaseStorage and passed to amch; self is returned
		// so assignments can be chained.
		amch((NodeBaseStorage*)self, (NodeBaseStorage*)right);
		return self;
	}

	internal unsafe static void ClearUGCTConnectNodeList(Block32Item080* self)
	{
		// Reinterprets the item as NativeBlock36 and shares amcu with ClearUGCTConnectNodeStorage.
		amcu((NativeBlock36*)self);
	}

	internal unsafe static void ClearPolylineList(Block32Item082* self)
	{
		// Polyline lists and storage both go through amdi.
		amdi((NativeBlock38*)self);
	}

	internal unsafe static void ClearPolygonList(Block32Item081* self)
	{
		// Polygon lists and storage both go through amdw.
		amdw((NativeBlock37*)self);
	}

	internal unsafe static void ClearScheElementStorage(NativeBlock32* self)
	{
		amak(self);
	}

	internal unsafe static void ClearUGNetEdgeIDStorage(NativeBlock34* self)
	{
		amay(self);
	}

	internal unsafe static void ClearUGNetEdgeStorage(NativeBlock33* self)
	{
		ambm(self);
	}

	internal unsafe static void ClearUGNetNodeStorage(NativeBlock35* self)
	{
		amca(self);
	}

	internal unsafe static NodeBaseHandle* AssignNodeBaseHandleStorage(NodeBaseHandle* self, NodeBaseHandle* _Right)
	{
		// Same amch forwarding as AssignNodeBaseHandle, but starting from a NodeBaseHandle.
		amch((NodeBaseStorage*)self, (NodeBaseStorage*)_Right);
		return self;
	}

	internal unsafe static void ClearUGCTConnectNodeStorage(NativeBlock36* self)
	{
		amcu(self);
	}

	internal unsafe static void ClearPolylineStorage(NativeBlock38* self)
	{
		amdi(self);
	}

	internal unsafe static void ClearPolygonStorage(NativeBlock37* self)
	{
		amdw(self);
	}

	internal unsafe static void DeleteHeadNodeStorage(Block16Record70* self)
	{
		// The record's first eight bytes are read as an address, and that block is given to
		// delete.
		delete((void*)(*(long*)self));
	}

	internal unsafe static void DeleteHeadNodeBase(Block16Record31* self)
	{
		// Same as DeleteHeadNodeStorage, for a Block16Record31.
		delete((void*)(*(long*)self));
	}

	/// <summary>
	/// Copies the container's first eight bytes into the iterator, giving an iterator at the first
	/// address the storage holds.
	/// </summary>
	internal unsafe static TagYew* GetScheElementIterator(NativeBlock32* self, TagYew* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void EraseScheElementRange(NativeBlock32* self, UGSchematicBase.ScheElement* _First, UGSchematicBase.ScheElement* _Last)
	{
	}

	internal unsafe static void ScheElementAllocatorRefAssign(TwentyFourByteBlock088* self, ScheElementAllocator2* allocator)
	{
	}

	internal unsafe static ScheElementAllocator2* ReturnScheElementAllocator(TwentyFourByteBlock088* self, ScheElementAllocator2* result)
	{
		// Returns the result argument; self is not read.
		return result;
	}

	internal unsafe static ScheElementAllocator2* ReturnSecondScheElementAllocator(ScheElementAllocator2* self, ScheElementAllocator2* result)
	{
		return result;
	}

	internal unsafe static void DeallocateScheElements(ScheElementAllocator2* self, UGSchematicBase.ScheElement* _Ptr, ulong _Count)
	{
		// Frees the ScheElement block with delete; _Count is not read.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first eight bytes of the edge ID storage into the iterator.
	/// </summary>
	internal unsafe static LaneAlder* GetUGNetEdgeIDIterator(NativeBlock34* self, LaneAlder* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void EraseUGNetEdgeIDRange(NativeBlock34* self, UGSchematicBase.UGNetEdgeID* _First, UGSchematicBase.UGNetEdgeID* _Last)
	{
	}

	internal unsafe static void UGNetEdgeIDAllocatorRefAssign(TwentyFourByteBlock090* self, EdgeIdTraits* allocator)
	{
	}

	internal unsafe static EdgeIdTraits* ReturnUGNetEdgeIDAllocator(TwentyFourByteBlock090* self, EdgeIdTraits* result)
	{
		return result;
	}

	internal unsafe static EdgeIdTraits* ReturnSecondUGNetEdgeIDAllocator(EdgeIdTraits* self, EdgeIdTraits* result)
	{
		return result;
	}

	internal unsafe static void DeallocateUGNetEdgeIDs(EdgeIdTraits* self, UGSchematicBase.UGNetEdgeID* _Ptr, ulong _Count)
	{
		// Frees the edge ID block; the count is ignored.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first eight bytes of the edge storage into the iterator.
	/// </summary>
	internal unsafe static TagAspen* GetUGNetEdgeIterator(NativeBlock33* self, TagAspen* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void EraseUGNetEdgeRange(NativeBlock33* self, UGSchematicBase.UGNetEdge* _First, UGSchematicBase.UGNetEdge* _Last)
	{
	}

	internal unsafe static void UGNetEdgeAllocatorRefAssign(TwentyFourByteBlock089* self, EdgeTraits* allocator)
	{
	}

	internal unsafe static EdgeTraits* ReturnUGNetEdgeAllocator(TwentyFourByteBlock089* self, EdgeTraits* result)
	{
		return result;
	}

	internal unsafe static EdgeTraits* ReturnSecondUGNetEdgeAllocator(EdgeTraits* self, EdgeTraits* result)
	{
		return result;
	}

	internal unsafe static void DeallocateUGNetEdges(EdgeTraits* self, UGSchematicBase.UGNetEdge* _Ptr, ulong _Count)
	{
		// Frees the edge block; the count is ignored.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first eight bytes of the node storage into the iterator.
	/// </summary>
	internal unsafe static LaneBirch* GetUGNetNodeIterator(NativeBlock35* self, LaneBirch* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void EraseUGNetNodeRange(NativeBlock35* self, UGSchematicBase.UGNetNode* _First, UGSchematicBase.UGNetNode* _Last)
	{
	}

	internal unsafe static void UGNetNodeAllocatorRefAssign(TwentyFourByteBlock091* self, NodeTraits* allocator)
	{
	}

	internal unsafe static NodeTraits* ReturnUGNetNodeAllocator(TwentyFourByteBlock091* self, NodeTraits* result)
	{
		return result;
	}

	internal unsafe static NodeTraits* ReturnSecondUGNetNodeAllocator(NodeTraits* self, NodeTraits* result)
	{
		return result;
	}

	internal unsafe static void DeallocateUGNetNodes(NodeTraits* self, UGSchematicBase.UGNetNode* _Ptr, ulong _Count)
	{
		// Frees the node block; the count is ignored.
		delete((void*)_Ptr);
	}

	internal unsafe static void DeleteHeadNodeAllocator(HeadNodeAllocator* self)
	{
		// Deletes the address held in the allocator's first eight bytes, like
		// DeleteHeadNodeStorage.
		delete((void*)(*(long*)self));
	}

	internal unsafe static HeadNodeAllocatorBase* ReturnHeadNodeAllocatorBase(HeadNodeAllocator* self, HeadNodeAllocatorBase* result)
	{
		return result;
	}

	internal unsafe static HeadNodeAllocatorBase* ReturnSecondHeadNodeAllocatorBase(HeadNodeAllocatorBase* self, HeadNodeAllocatorBase* result)
	{
		return result;
	}

	/// <summary>
	/// Copies the first eight bytes of the connect-node pointer storage into the iterator.
	/// </summary>
	internal unsafe static LaneCedar* GetUGCTConnectNodeIterator(NativeBlock36* self, LaneCedar* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void EraseUGCTConnectNodeRange(NativeBlock36* self, UGSchematicCompactTree.UGCTConnectNode** _First, UGSchematicCompactTree.UGCTConnectNode** _Last)
	{
	}

	internal unsafe static void UGCTConnectNodeAllocatorRefAssign(TwentyFourByteBlock092* self, ConnectNodeTraits* allocator)
	{
	}

	internal unsafe static ConnectNodeTraits* ReturnUGCTConnectNodeAllocator(TwentyFourByteBlock092* self, ConnectNodeTraits* result)
	{
		return result;
	}

	internal unsafe static ConnectNodeTraits* ReturnSecondUGCTConnectNodeAllocator(ConnectNodeTraits* self, ConnectNodeTraits* result)
	{
		return result;
	}

	internal unsafe static void DeallocateUGCTConnectNodes(ConnectNodeTraits* self, UGSchematicCompactTree.UGCTConnectNode** _Ptr, ulong _Count)
	{
		// Frees only the pointer array; nothing here touches the connect nodes it points to.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first eight bytes of the polyline pointer storage into the iterator.
	/// </summary>
	internal unsafe static LaneElm* GetPolylineIterator(NativeBlock38* self, LaneElm* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void ErasePolylineRange(NativeBlock38* self, UGSchematicCompactTree._Polyline** _First, UGSchematicCompactTree._Polyline** _Last)
	{
	}

	internal unsafe static void PolylineAllocatorRefAssign(TwentyFourByteBlock094* self, PolylineAllocator* allocator)
	{
	}

	internal unsafe static PolylineAllocator* ReturnPolylineAllocator(TwentyFourByteBlock094* self, PolylineAllocator* result)
	{
		return result;
	}

	internal unsafe static PolylineAllocator* ReturnSecondPolylineAllocator(PolylineAllocator* self, PolylineAllocator* result)
	{
		return result;
	}

	internal unsafe static void DeallocatePolylines(PolylineAllocator* self, UGSchematicCompactTree._Polyline** _Ptr, ulong _Count)
	{
		// Frees only the array of polyline pointers.
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Copies the first eight bytes of the polygon pointer storage into the iterator.
	/// </summary>
	internal unsafe static LaneDogwood* GetPolygonIterator(NativeBlock37* self, LaneDogwood* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static void ErasePolygonRange(NativeBlock37* self, UGSchematicCompactTree._Polygon** _First, UGSchematicCompactTree._Polygon** _Last)
	{
	}

	internal unsafe static void PolygonAllocatorRefAssign(TwentyFourByteBlock093* self, PolygonAllocator* allocator)
	{
	}

	internal unsafe static PolygonAllocator* ReturnPolygonAllocator(TwentyFourByteBlock093* self, PolygonAllocator* result)
	{
		return result;
	}

	internal unsafe static PolygonAllocator* ReturnSecondPolygonAllocator(PolygonAllocator* self, PolygonAllocator* result)
	{
		return result;
	}

	internal unsafe static void DeallocatePolygons(PolygonAllocator* self, UGSchematicCompactTree._Polygon** _Ptr, ulong _Count)
	{
		// Frees only the array of polygon pointers.
		delete((void*)_Ptr);
	}

	internal unsafe static ulong ScheElementMaxCount(NativeBlock32* self)
	{
		// 2^61 - 1, which times 8 is 2^64 - 8. This matches the 8-byte element size used by the
		// ScheElement, connect-node and polyline allocators.
		return 2305843009213693951uL;
	}

	internal unsafe static ScheElementAllocator* ScheElementAllocatorBaseSelf(ScheElementAllocator* self)
	{
		return self;
	}

	internal unsafe static void DeallocateScheElementBase(ScheElementAllocator* self, UGSchematicBase.ScheElement* _Ptr, ulong unusedCount)
	{
		// Frees the block with delete; unusedCount is not read.
		delete((void*)_Ptr);
	}

	internal unsafe static ScheElementAllocator2* ScheElementAllocatorSelf(ScheElementAllocator2* self)
	{
		return self;
	}

	internal unsafe static ScheElementAllocator2* RebindScheElementAllocator(ScheElementAllocator2* self, ScheElementAllocator* _Right)
	{
		return self;
	}

	internal unsafe static UGSchematicBase.ScheElement* AllocateScheElements(ScheElementAllocator2* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			// Over-cap counts call avsc and return null rather than letting _Count * 8 wrap.
			if (2305843009213693951uL < _Count)
			{
				avsc();
				return null;
			}
			// 8 bytes per ScheElement, so 100 elements request 800 bytes.
			result = @new(_Count * 8uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGSchematicBase.ScheElement*)result;
	}

	internal unsafe static ScheElementAllocator* ReturnSecondScheElementAllocatorBase(ScheElementAllocator* self, ScheElementAllocator* _Al)
	{
		// Returns self; _Al is not read.
		return self;
	}

	internal unsafe static ulong UGNetEdgeIDMaxCount(NativeBlock34* self)
	{
		// 1537228672809129301 * 12 = 18446744073709551612, the largest multiple of 12 that fits in
		// 64 bits, which matches the 12-byte edge ID size.
		return 1537228672809129301uL;
	}

	internal unsafe static void DeallocateUGNetEdgeIDBase(EdgeIdAllocator* self, UGSchematicBase.UGNetEdgeID* _Ptr, ulong unusedCount)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static EdgeIdTraits* UGNetEdgeIDAllocatorSelf(EdgeIdTraits* self)
	{
		return self;
	}

	internal unsafe static EdgeIdTraits* RebindUGNetEdgeIDAllocator(EdgeIdTraits* self, EdgeIdAllocator* _Right)
	{
		return self;
	}

	internal unsafe static UGSchematicBase.UGNetEdgeID* AllocateUGNetEdgeIDs(EdgeIdTraits* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (1537228672809129301uL < _Count)
			{
				avsc();
				return null;
			}
			// 12 bytes per edge ID, so 10 IDs request 120 bytes.
			result = @new(_Count * 12uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGSchematicBase.UGNetEdgeID*)result;
	}

	internal unsafe static EdgeIdAllocator* ReturnSecondUGNetEdgeIDAllocatorBase(EdgeIdAllocator* self, EdgeIdAllocator* _Al)
	{
		return self;
	}

	internal unsafe static ulong UGNetEdgeMaxCount(NativeBlock33* self)
	{
		// 768614336404564650 * 24 = 18446744073709551600, the 64-bit limit for 24-byte edges.
		return 768614336404564650uL;
	}

	internal unsafe static void DeallocateUGNetEdgeBase(EdgeAllocator* self, UGSchematicBase.UGNetEdge* _Ptr, ulong unusedCount)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static EdgeTraits* UGNetEdgeAllocatorSelf(EdgeTraits* self)
	{
		return self;
	}

	internal unsafe static EdgeTraits* RebindUGNetEdgeAllocator(EdgeTraits* self, EdgeAllocator* _Right)
	{
		return self;
	}

	internal unsafe static UGSchematicBase.UGNetEdge* AllocateUGNetEdges(EdgeTraits* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (768614336404564650uL < _Count)
			{
				avsc();
				return null;
			}
			// 24 bytes per edge, so 4 edges request 96 bytes.
			result = @new(_Count * 24uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGSchematicBase.UGNetEdge*)result;
	}

	internal unsafe static EdgeAllocator* ReturnSecondUGNetEdgeAllocatorBase(EdgeAllocator* self, EdgeAllocator* _Al)
	{
		return self;
	}

	internal unsafe static ulong UGNetNodeMaxCount(NativeBlock35* self)
	{
		// 2^60 - 1, which times 16 is 2^64 - 16, the limit for 16-byte nodes.
		return 1152921504606846975uL;
	}

	internal unsafe static void DeallocateUGNetNodeBase(NodeAllocator2* self, UGSchematicBase.UGNetNode* _Ptr, ulong unusedCount)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static NodeTraits* UGNetNodeAllocatorSelf(NodeTraits* self)
	{
		return self;
	}

	internal unsafe static NodeTraits* RebindUGNetNodeAllocator(NodeTraits* self, NodeAllocator2* _Right)
	{
		return self;
	}

	internal unsafe static UGSchematicBase.UGNetNode* AllocateUGNetNodes(NodeTraits* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			if (1152921504606846975uL < _Count)
			{
				avsc();
				return null;
			}
			// 16 bytes per node, so 4 nodes request 64 bytes.
			result = @new(_Count * 16uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGSchematicBase.UGNetNode*)result;
	}

	internal unsafe static NodeAllocator2* ReturnSecondUGNetNodeAllocatorBase(NodeAllocator2* self, NodeAllocator2* _Al)
	{
		return self;
	}

	internal unsafe static NodeBaseIterator* GetNodeBaseIterator(NodeBaseStorage* self, NodeBaseIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal unsafe static NodeBaseLink* GetNodeBaseLink(NodeBaseStorage* self, NodeBaseLink* result)
	{
		// Returns the caller's result buffer without writing to it.
		return result;
	}

	internal unsafe static NodeBaseLink* GetHeadNodeLink(Block16Record70* self, NodeBaseLink* result)
	{
		// Also returns result without writing to it; self is not read.
		return result;
	}

	internal unsafe static void SetHeadNodeLink(Block16Record70* self, NodeBaseLink* link)
	{
	}

	internal unsafe static void SetHeadNodeAllocatorBase(HeadNodeAllocator* self, HeadNodeAllocatorBase* allocator)
	{
	}

	internal unsafe static void DeallocateHeadNode(HeadNodeAllocator* self, HeadNodeLink* _Pnode)
	{
		// Frees the single node given, with delete.
		delete((void*)_Pnode);
	}

	internal unsafe static HeadNodeAllocatorBase* HeadNodeAllocatorBaseSelf(HeadNodeAllocatorBase* self)
	{
		return self;
	}

	internal unsafe static HeadNodeAllocatorBase* RebindHeadNodeAllocator(HeadNodeAllocatorBase* self, HeadNodeAllocatorRebind* _Right)
	{
		return self;
	}

	internal unsafe static HeadNodeAllocatorRebind* ReturnSecondHeadNodeAllocatorRebind(HeadNodeAllocatorRebind* self, HeadNodeAllocatorRebind* _Al)
	{
		return self;
	}

	internal unsafe static ulong UGCTConnectNodeMaxCount(NativeBlock36* self)
	{
		// Connect-node storage holds pointers, so it shares the 8-byte cap.
		return 2305843009213693951uL;
	}

	internal unsafe static void DeallocateUGCTConnectNodeBase(ConnectNodeAllocator* self, UGSchematicCompactTree.UGCTConnectNode** _Ptr, ulong unusedCount)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static ConnectNodeTraits* UGCTConnectNodeAllocatorSelf(ConnectNodeTraits* self)
	{
		return self;
	}

	internal unsafe static ConnectNodeTraits* RebindUGCTConnectNodeAllocator(ConnectNodeTraits* self, ConnectNodeAllocator* _Right)
	{
		return self;
	}

	internal unsafe static UGSchematicCompactTree.UGCTConnectNode** AllocateUGCTConnectNodes(ConnectNodeTraits* self, ulong _Count)
	{
		void* result = null;
		if (_Count != 0uL)
		{
			// Over-cap counts would overflow _Count * 8; avsc is called and null returned.
			if (2305843009213693951uL < _Count)
			{
				avsc();
				return null;
			}
			// Only an array of pointers is allocated, 8 bytes each; the connect nodes they will
			// point to are not allocated here.
			result = @new(_Count * 8uL);
			if (result == null)
			{
				avsc();
				return null;
			}
		}
		return (UGSchematicCompactTree.UGCTConnectNode**)result;
	}

	internal unsafe static ConnectNodeAllocator* ReturnSecondUGCTConnectNodeAllocatorBase(ConnectNodeAllocator* self, ConnectNodeAllocator* _Al)
	{
		return self;
	}

	internal unsafe static ulong PolylineMaxCount(NativeBlock38* self)
	{
		// Polyline storage holds 8-byte pointers and uses the same cap as ScheElement and
		// connect-node storage.
		return 2305843009213693951uL;
	}

	internal unsafe static void DeallocatePolylineBase(PolylineAllocatorBase* self, UGSchematicCompactTree._Polyline** _Ptr, ulong unusedCount)
	{
		// Frees the pointer array with delete; unusedCount is not read.
		delete((void*)_Ptr);
	}

	internal unsafe static PolylineAllocator* PolylineAllocatorSelf(PolylineAllocator* self)
	{
		return self;
	}

	internal unsafe static PolylineAllocator* RebindPolylineAllocator(PolylineAllocator* self, PolylineAllocatorBase* _Right)
	{
		// _Right is ignored, so the rebound allocator is simply self.
		return self;
	}
}
