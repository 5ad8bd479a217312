/*
 * Provides raw pointer helpers for native-layout ranges of shade sampling results, entry, span and
 * chunk nodes, sample positions and statistics values, plus a tree with string keys and several
 * deque wrappers. Counting and advancing treat the slot behind each double pointer as a 64-bit
 * address. They scale it by a fixed stride per element type: 80 bytes for shade results, 32 for
 * entries, spans and chunks, 64 for samples and 4 for statistics. Copy, fill, destroy and allocate
 * helpers reinterpret a range or vector object as its cursor or allocator base, then forward to
 * the uninitialized-copy, assign and destruct routines of the same class. Many members return
 * their argument unchanged or have empty bodies. Four register routines each bind one handler to
 * the same seven signal numbers.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Returns the pointer it receives, so the result aliases the caller's cursor base and never
	/// points to a copy of it.
	/// </summary>
	internal unsafe static NativeLayouts.ShadeCursorBase* ReturnShadeCursor(NativeLayouts.ShadeCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGC.UGSamplingInference.UGBShadeSamplingResult* CopyShadeResults(NativeLayouts.Block24_25* self, UGC.UGSamplingInference.UGBShadeSamplingResult* _First, UGC.UGSamplingInference.UGBShadeSamplingResult* _Last, UGC.UGSamplingInference.UGBShadeSamplingResult* _Dest)
	{
		// The range object is reinterpreted as its shade cursor base, which assumes that base
		// starts at the range's own address. UninitializedCopyShadeResults receives it as the
		// construction context, and its return value is passed back unchanged.
		return UninitializedCopyShadeResults(_First, _Last, _Dest, (NativeLayouts.ShadeCursorBase*)self);
	}

	internal unsafe static NativeLayouts.EntryRange* ReturnEntryRange(NativeLayouts.EntryRange* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillEntryRange(NativeLayouts.EntryRange* self, OGDC.EntryNode* _First, OGDC.EntryNode* _Last)
	{
		// A default forward_iterator_tag carries no data. It exists only to pick the
		// forward-iterator overload of AssignEntryRange.
		NativeLayouts.forward_iterator_tag forward_iterator_tag = default(NativeLayouts.forward_iterator_tag);
		AssignEntryRange(self, _First, _Last, forward_iterator_tag);
	}

	internal unsafe static NativeLayouts.EntryRange* ReturnEntryRange2(NativeLayouts.EntryRange* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.EntryRange* ReturnEntryRange3(NativeLayouts.EntryRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.EntryCursorBase* ReturnEntryCursor(NativeLayouts.EntryCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static OGDC.EntryNode* CopyEntries(NativeLayouts.EntryRange* self, OGDC.EntryNode* _First, OGDC.EntryNode* _Last, OGDC.EntryNode* _Dest)
	{
		// Like CopyShadeResults: the entry range is viewed as its entry cursor base at the same
		// address, and the copy routine's result is returned as is.
		return UninitializedCopyEntries(_First, _Last, _Dest, (NativeLayouts.EntryCursorBase*)self);
	}

	internal unsafe static NativeLayouts.SpanRange* ReturnSpanRange(NativeLayouts.SpanRange* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillSpanRange(NativeLayouts.SpanRange* self, OGDC.SpanNode* _First, OGDC.SpanNode* _Last)
	{
		// The empty tag value only chooses the forward-iterator overload of AssignSpanRange. First
		// and Last are passed through untouched.
		NativeLayouts.forward_iterator_tag forward_iterator_tag = default(NativeLayouts.forward_iterator_tag);
		AssignSpanRange(self, _First, _Last, forward_iterator_tag);
	}

	internal unsafe static NativeLayouts.SpanRange* ReturnSpanRange2(NativeLayouts.SpanRange* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.SpanRange* ReturnSpanRange3(NativeLayouts.SpanRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.SpanCursorBase* ReturnSpanCursor(NativeLayouts.SpanCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static OGDC.SpanNode* CopySpans(NativeLayouts.SpanRange* self, OGDC.SpanNode* _First, OGDC.SpanNode* _Last, OGDC.SpanNode* _Dest)
	{
		// The span range is reinterpreted as its span cursor base before the uninitialized copy,
		// so both layouts must begin at the same address.
		return UninitializedCopySpans(_First, _Last, _Dest, (NativeLayouts.SpanCursorBase*)self);
	}

	internal unsafe static NativeLayouts.ChunkRange* ReturnChunkRange(NativeLayouts.ChunkRange* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillChunkRange(NativeLayouts.ChunkRange* self, OGDC.ChunkNode* _First, OGDC.ChunkNode* _Last)
	{
		// The default tag selects the forward-iterator AssignChunkRange overload and holds no
		// state.
		NativeLayouts.forward_iterator_tag forward_iterator_tag = default(NativeLayouts.forward_iterator_tag);
		AssignChunkRange(self, _First, _Last, forward_iterator_tag);
	}

	internal unsafe static NativeLayouts.ChunkRange* ReturnChunkRange2(NativeLayouts.ChunkRange* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.ChunkRange* ReturnChunkRange3(NativeLayouts.ChunkRange* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.ChunkCursorBase* ReturnChunkCursor(NativeLayouts.ChunkCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static OGDC.ChunkNode* CopyChunks(NativeLayouts.ChunkRange* self, OGDC.ChunkNode* _First, OGDC.ChunkNode* _Last, OGDC.ChunkNode* _Dest)
	{
		// Views the chunk range as its chunk cursor base for the copy and returns the copy
		// routine's result unchanged.
		return UninitializedCopyChunks(_First, _Last, _Dest, (NativeLayouts.ChunkCursorBase*)self);
	}

	internal unsafe static NativeLayouts.Block24_26* ReturnSampleRange(NativeLayouts.Block24_26* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillSampleRange(NativeLayouts.Block24_26* self, UGC.UGSamplingInference.UGSamplePosition* _First, UGC.UGSamplingInference.UGSamplePosition* _Last)
	{
		// The default tag selects the forward-iterator overload of AssignSampleRange; the sample
		// pointers are forwarded as given.
		NativeLayouts.forward_iterator_tag forward_iterator_tag = default(NativeLayouts.forward_iterator_tag);
		AssignSampleRange(self, _First, _Last, forward_iterator_tag);
	}

	internal unsafe static NativeLayouts.Block24_26* ReturnSampleRange2(NativeLayouts.Block24_26* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.Block24_26* ReturnSampleRange3(NativeLayouts.Block24_26* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.SampleCursorBase* ReturnSampleCursor(NativeLayouts.SampleCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGC.UGSamplingInference.UGSamplePosition* CopySamples(NativeLayouts.Block24_26* self, UGC.UGSamplingInference.UGSamplePosition* _First, UGC.UGSamplingInference.UGSamplePosition* _Last, UGC.UGSamplingInference.UGSamplePosition* _Dest)
	{
		// The Block24_26 sample range is reinterpreted as its sample cursor base, and the copy's
		// return value comes straight from UninitializedCopySamples.
		return UninitializedCopySamples(_First, _Last, _Dest, (NativeLayouts.SampleCursorBase*)self);
	}

	internal unsafe static void SwapShadeCursors(NativeLayouts.ShadeCursorBase* _Left, NativeLayouts.ShadeCursorBase* _Right)
	{
	}

	internal unsafe static void SwapShadeCursors2(NativeLayouts.ShadeCursorBase* _Left, NativeLayouts.ShadeCursorBase* _Right)
	{
	}

	internal unsafe static void SwapEntryCursors(NativeLayouts.EntryCursorBase* _Left, NativeLayouts.EntryCursorBase* _Right)
	{
	}

	internal unsafe static void SwapEntryCursors2(NativeLayouts.EntryCursorBase* _Left, NativeLayouts.EntryCursorBase* _Right)
	{
	}

	internal unsafe static void SwapSpanCursors(NativeLayouts.SpanCursorBase* _Left, NativeLayouts.SpanCursorBase* _Right)
	{
	}

	internal unsafe static void SwapSpanCursors2(NativeLayouts.SpanCursorBase* _Left, NativeLayouts.SpanCursorBase* _Right)
	{
	}

	internal unsafe static void SwapChunkCursors(NativeLayouts.ChunkCursorBase* _Left, NativeLayouts.ChunkCursorBase* _Right)
	{
	}

	internal unsafe static void SwapChunkCursors2(NativeLayouts.ChunkCursorBase* _Left, NativeLayouts.ChunkCursorBase* _Right)
	{
	}

	internal unsafe static void SwapSampleCursors(NativeLayouts.SampleCursorBase* _Left, NativeLayouts.SampleCursorBase* _Right)
	{
	}

	internal unsafe static void SwapSampleCursors2(NativeLayouts.SampleCursorBase* _Left, NativeLayouts.SampleCursorBase* _Right)
	{
	}

	/// <summary>
	/// Returns self unchanged, giving a view of the same shade cursor base.
	/// </summary>
	internal unsafe static NativeLayouts.ShadeCursorBase* ReturnShadeCursor2(NativeLayouts.ShadeCursorBase* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.EntryCursorBase* ReturnEntryCursor2(NativeLayouts.EntryCursorBase* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.SpanCursorBase* ReturnSpanCursor2(NativeLayouts.SpanCursorBase* self)
	{
		return self;
	}

	internal unsafe static NativeLayouts.ChunkCursorBase* ReturnChunkCursor2(NativeLayouts.ChunkCursorBase* self)
	{
		return self;
	}

	internal unsafe static void ResetShadeResultRange(UGC.UGSamplingInference.UGBShadeSamplingResult** _First, UGC.UGSamplingInference.UGBShadeSamplingResult** _Last)
	{
	}

	/// <summary>
	/// Pass-through of the element pointer; no address arithmetic is applied.
	/// </summary>
	internal unsafe static UGC.UGSamplingInference.UGBShadeSamplingResult* ReturnShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.ShadeCursorBase* ReturnShadeCursor3(NativeLayouts.ShadeCursorBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Both slots hold raw addresses. Their byte distance divided by the 80-byte shade result
	/// stride gives the element count. Example: addresses 4096 and 4336 differ by 240 bytes, giving
	/// 3 results. Equal addresses give 0, and a Last below First gives a negative count.
	/// </summary>
	internal unsafe static long CountShadeResults(UGC.UGSamplingInference.UGBShadeSamplingResult** _First, UGC.UGSamplingInference.UGBShadeSamplingResult** _Last)
	{
		return ((*(long*)_Last - *(long*)_First) / 80L);
	}

	internal unsafe static void ResetEntryRange(OGDC.EntryNode** _First, OGDC.EntryNode** _Last)
	{
	}

	internal unsafe static OGDC.EntryNode* ReturnEntry(OGDC.EntryNode* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.EntryCursorBase* ReturnEntryCursor3(NativeLayouts.EntryCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static long CountEntries(OGDC.EntryNode** _First, OGDC.EntryNode** _Last)
	{
		// The right shift by 5 divides the byte distance by 32, the entry stride: a 96-byte gap
		// gives 3 entries. The shift is arithmetic, so a reversed range yields a negative count
		// rather than a large positive one.
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static void ResetSpanRange(OGDC.SpanNode** _First, OGDC.SpanNode** _Last)
	{
	}

	internal unsafe static OGDC.SpanNode* ReturnSpan(OGDC.SpanNode* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.SpanCursorBase* ReturnSpanCursor3(NativeLayouts.SpanCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static long CountSpans(OGDC.SpanNode** _First, OGDC.SpanNode** _Last)
	{
		// Same 32-byte stride as entries: a 64-byte gap between the two stored addresses counts as
		// 2 spans.
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static void ResetChunkRange(OGDC.ChunkNode** _First, OGDC.ChunkNode** _Last)
	{
	}

	internal unsafe static OGDC.ChunkNode* ReturnChunk(OGDC.ChunkNode* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.ChunkCursorBase* ReturnChunkCursor3(NativeLayouts.ChunkCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static long CountChunks(OGDC.ChunkNode** _First, OGDC.ChunkNode** _Last)
	{
		// The shift by 5 counts 32-byte chunk nodes. Example: 320 bytes between the slots gives
		// 10.
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static void ResetSampleRange(UGC.UGSamplingInference.UGSamplePosition** _First, UGC.UGSamplingInference.UGSamplePosition** _Last)
	{
	}

	internal unsafe static UGC.UGSamplingInference.UGSamplePosition* ReturnSample(UGC.UGSamplingInference.UGSamplePosition* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.SampleCursorBase* ReturnSampleCursor2(NativeLayouts.SampleCursorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static long CountSamples(UGC.UGSamplingInference.UGSamplePosition** _First, UGC.UGSamplingInference.UGSamplePosition** _Last)
	{
		// Shifting by 6 divides by 64, the sample position stride. Example: a 128-byte gap gives 2
		// samples.
		return (*(long*)_Last - *(long*)_First >> 6);
	}

	internal unsafe static void SwapShadeCursors(NativeLayouts.ShadeCursorBase* _Left, NativeLayouts.ShadeCursorBase* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapShadeCursors(NativeLayouts.ShadeCursorBase* left, NativeLayouts.ShadeCursorBase* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void SwapEntryCursors(NativeLayouts.EntryCursorBase* _Left, NativeLayouts.EntryCursorBase* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapEntryCursors(NativeLayouts.EntryCursorBase* left, NativeLayouts.EntryCursorBase* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void SwapSpanCursors(NativeLayouts.SpanCursorBase* _Left, NativeLayouts.SpanCursorBase* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapSpanCursors(NativeLayouts.SpanCursorBase* left, NativeLayouts.SpanCursorBase* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void SwapChunkCursors(NativeLayouts.ChunkCursorBase* _Left, NativeLayouts.ChunkCursorBase* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapChunkCursors(NativeLayouts.ChunkCursorBase* left, NativeLayouts.ChunkCursorBase* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void SwapSampleCursors(NativeLayouts.SampleCursorBase* _Left, NativeLayouts.SampleCursorBase* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapSampleCursors(NativeLayouts.SampleCursorBase* left, NativeLayouts.SampleCursorBase* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void ResetShadeResultRange(UGC.UGSamplingInference.UGBShadeSamplingResult** first, UGC.UGSamplingInference.UGBShadeSamplingResult** last, NativeLayouts.SecondaryTag tag)
	{
	}

	/// <summary>
	/// The random-access tag only selects this overload. The arithmetic is the same 80-byte
	/// division as the two-argument CountShadeResults, so the two must change together.
	/// </summary>
	internal unsafe static long CountShadeResults(UGC.UGSamplingInference.UGBShadeSamplingResult** _First, UGC.UGSamplingInference.UGBShadeSamplingResult** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return ((*(long*)_Last - *(long*)_First) / 80L);
	}

	internal unsafe static UGC.UGSamplingInference.UGBShadeSamplingResult* OffsetShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static UGC.UGSamplingInference.UGBShadeSamplingResult* ReturnShadeResult2(UGC.UGSamplingInference.UGBShadeSamplingResult* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Overwrites the whole 8-byte iterator slot with the address in _UIt. The slot must be
	/// pointer-sized storage, because the write is done as a long.
	/// </summary>
	internal unsafe static void AssignShadeResultIterator(UGC.UGSamplingInference.UGBShadeSamplingResult** _It, UGC.UGSamplingInference.UGBShadeSamplingResult* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal unsafe static void ResetEntryRange(OGDC.EntryNode** first, OGDC.EntryNode** last, NativeLayouts.SecondaryTag tag)
	{
	}

	/// <summary>
	/// Tag-selected twin of CountEntries, using the same 32-byte stride.
	/// </summary>
	internal unsafe static long CountEntries(OGDC.EntryNode** _First, OGDC.EntryNode** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static OGDC.EntryNode* OffsetEntry(OGDC.EntryNode* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static OGDC.EntryNode* ReturnEntry2(OGDC.EntryNode* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Stores the raw address of _UIt into the entry iterator slot as a 64-bit value.
	/// </summary>
	internal unsafe static void AssignEntryIterator(OGDC.EntryNode** _It, OGDC.EntryNode* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal unsafe static void ResetSpanRange(OGDC.SpanNode** first, OGDC.SpanNode** last, NativeLayouts.SecondaryTag tag)
	{
	}

	/// <summary>
	/// Random-access overload of CountSpans with the same 32-byte division.
	/// </summary>
	internal unsafe static long CountSpans(OGDC.SpanNode** _First, OGDC.SpanNode** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static OGDC.SpanNode* OffsetSpan(OGDC.SpanNode* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static OGDC.SpanNode* ReturnSpan2(OGDC.SpanNode* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Writes _UIt's address into the span iterator slot; nothing is read from the old value.
	/// </summary>
	internal unsafe static void AssignSpanIterator(OGDC.SpanNode** _It, OGDC.SpanNode* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal unsafe static void ResetChunkRange(OGDC.ChunkNode** first, OGDC.ChunkNode** last, NativeLayouts.SecondaryTag tag)
	{
	}

	/// <summary>
	/// Random-access overload of CountChunks; the stride of 32 bytes must match AdvanceChunk.
	/// </summary>
	internal unsafe static long CountChunks(OGDC.ChunkNode** _First, OGDC.ChunkNode** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return (*(long*)_Last - *(long*)_First >> 5);
	}

	internal unsafe static OGDC.ChunkNode* OffsetChunk(OGDC.ChunkNode* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static OGDC.ChunkNode* ReturnChunk2(OGDC.ChunkNode* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Replaces the chunk iterator slot with the address of _UIt.
	/// </summary>
	internal unsafe static void AssignChunkIterator(OGDC.ChunkNode** _It, OGDC.ChunkNode* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal unsafe static void ResetSampleRange(UGC.UGSamplingInference.UGSamplePosition** first, UGC.UGSamplingInference.UGSamplePosition** last, NativeLayouts.SecondaryTag tag)
	{
	}

	/// <summary>
	/// Random-access overload of CountSamples, dividing by the 64-byte sample stride.
	/// </summary>
	internal unsafe static long CountSamples(UGC.UGSamplingInference.UGSamplePosition** _First, UGC.UGSamplingInference.UGSamplePosition** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return (*(long*)_Last - *(long*)_First >> 6);
	}

	internal unsafe static UGC.UGSamplingInference.UGSamplePosition* OffsetSample(UGC.UGSamplingInference.UGSamplePosition* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static UGC.UGSamplingInference.UGSamplePosition* ReturnSample2(UGC.UGSamplingInference.UGSamplePosition* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Stores _UIt's address into the sample iterator slot as a long.
	/// </summary>
	internal unsafe static void AssignSampleIterator(UGC.UGSamplingInference.UGSamplePosition** _It, UGC.UGSamplingInference.UGSamplePosition* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	/// <summary>
	/// The cursor argument is ignored; only the element at _Ptr is passed to DestructShadeResult,
	/// with a flags value of 0.
	/// </summary>
	internal unsafe static void DestroyShadeResults(NativeLayouts.ShadeCursorBase* _Param_00, UGC.UGSamplingInference.UGBShadeSamplingResult* _Ptr)
	{
		DestructShadeResult(_Ptr, 0u);
	}

	/// <summary>
	/// The entry node is reinterpreted as the Block24_26 layout that DestructEntry expects, so that
	/// layout must match the node's leading bytes.
	/// </summary>
	internal unsafe static void DestroyEntries(NativeLayouts.EntryCursorBase* _Param_00, OGDC.EntryNode* _Ptr)
	{
		DestructEntry((NativeLayouts.Block24_26*)_Ptr);
	}

	/// <summary>
	/// Reinterprets the span node as Block24_40 for DestructSpan; the cursor argument plays no
	/// part.
	/// </summary>
	internal unsafe static void DestroySpans(NativeLayouts.SpanCursorBase* _Param_00, OGDC.SpanNode* _Ptr)
	{
		DestructSpan((NativeLayouts.Block24_40*)_Ptr);
	}

	/// <summary>
	/// Reinterprets the chunk node as Block24_37 and destructs it; the cursor parameter is unused.
	/// </summary>
	internal unsafe static void DestroyChunks(NativeLayouts.ChunkCursorBase* _Param_00, OGDC.ChunkNode* _Ptr)
	{
		DestructChunk((NativeLayouts.Block24_37*)_Ptr);
	}

	internal unsafe static void* DeallocateEntries(OGDC.EntryNode* self, uint flags)
	{
		// Runs the destructor first, then frees the storage only when bit 0 of flags is set.
		// Example: flags 1 or 3 destruct and free the node, while flags 0 or 2 only destruct it
		// and leave the memory with its owner. self is returned in both cases.
		DestructEntry((NativeLayouts.Block24_26*)self);
		if (unchecked((flags & 1u) != 0))
		{
			// The size given to @delete is fixed at 32 bytes, the same stride that CountEntries
			// and AdvanceEntry use. A change to the node size has to update all three.
			@delete(self, 32uL);
		}
		return self;
	}

	internal unsafe static void* DeallocateSpans(OGDC.SpanNode* self, uint flags)
	{
		// Same order as DeallocateEntries: DestructSpan always runs, and bit 0 of flags alone
		// decides whether the 32-byte block is released.
		DestructSpan((NativeLayouts.Block24_40*)self);
		if (unchecked((flags & 1u) != 0))
		{
			@delete(self, 32uL);
		}
		return self;
	}

	internal unsafe static void* DeallocateChunks(OGDC.ChunkNode* self, uint flags)
	{
		// Destructs the chunk, then frees 32 bytes only for an odd flags value. Example: flags 2
		// destructs without freeing.
		DestructChunk((NativeLayouts.Block24_37*)self);
		if (unchecked((flags & 1u) != 0))
		{
			@delete(self, 32uL);
		}
		return self;
	}

	/// <summary>
	/// Moves the stored address by _Off elements of 80 bytes each. Example: _Off 2 adds 160 bytes,
	/// and _Off -1 steps back 80.
	/// </summary>
	internal unsafe static void AdvanceShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult** _Where, long _Off)
	{
		*(long*)_Where += _Off * 80L;
	}

	/// <summary>
	/// Moves the entry iterator by _Off times 32 bytes; a negative _Off moves it backward.
	/// </summary>
	internal unsafe static void AdvanceEntry(OGDC.EntryNode** _Where, long _Off)
	{
		*(long*)_Where += _Off * 32L;
	}

	/// <summary>
	/// Adds _Off times 32 bytes to the span iterator. Example: _Off 4 advances 128 bytes.
	/// </summary>
	internal unsafe static void AdvanceSpan(OGDC.SpanNode** _Where, long _Off)
	{
		*(long*)_Where += _Off * 32L;
	}

	/// <summary>
	/// Scales _Off by the 32-byte chunk stride before adding it to the stored address.
	/// </summary>
	internal unsafe static void AdvanceChunk(OGDC.ChunkNode** _Where, long _Off)
	{
		*(long*)_Where += _Off * 32L;
	}

	/// <summary>
	/// Advances by whole 64-byte sample positions. Example: _Off 3 adds 192 bytes.
	/// </summary>
	internal unsafe static void AdvanceSample(UGC.UGSamplingInference.UGSamplePosition** _Where, long _Off)
	{
		*(long*)_Where += _Off * 64L;
	}

	/// <summary>
	/// Tag-selected twin of the two-argument AdvanceShadeResult, with identical 80-byte scaling.
	/// </summary>
	internal unsafe static void AdvanceShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += _Off * 80L;
	}

	internal unsafe static UGC.UGSamplingInference.UGBShadeSamplingResult* ReturnShadeResult3(UGC.UGSamplingInference.UGBShadeSamplingResult* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copy-constructs the element at _Ptr from source. The cursor argument is unused, so the
	/// result depends only on the two element pointers.
	/// </summary>
	internal unsafe static void ConstructShadeResults(NativeLayouts.ShadeCursorBase* _Param_00, UGC.UGSamplingInference.UGBShadeSamplingResult* _Ptr, UGC.UGSamplingInference.UGBShadeSamplingResult* source)
	{
		CopyConstructShadeResult(_Ptr, source);
	}

	/// <summary>
	/// Random-access overload of AdvanceEntry; the stride stays 32 bytes.
	/// </summary>
	internal unsafe static void AdvanceEntry(OGDC.EntryNode** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += _Off * 32L;
	}

	internal unsafe static OGDC.EntryNode* ReturnEntry3(OGDC.EntryNode* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Random-access overload of AdvanceSpan using the 32-byte stride.
	/// </summary>
	internal unsafe static void AdvanceSpan(OGDC.SpanNode** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += _Off * 32L;
	}

	internal unsafe static OGDC.SpanNode* ReturnSpan3(OGDC.SpanNode* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Random-access overload of AdvanceChunk, scaling _Off by 32.
	/// </summary>
	internal unsafe static void AdvanceChunk(OGDC.ChunkNode** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += _Off * 32L;
	}

	internal unsafe static OGDC.ChunkNode* ReturnChunk3(OGDC.ChunkNode* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Random-access overload of AdvanceSample, scaling _Off by 64.
	/// </summary>
	internal unsafe static void AdvanceSample(UGC.UGSamplingInference.UGSamplePosition** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += _Off * 64L;
	}

	internal unsafe static UGC.UGSamplingInference.UGSamplePosition* ReturnSample3(UGC.UGSamplingInference.UGSamplePosition* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Delegates to CopyConstructSample for the single position at _Ptr; the cursor parameter is
	/// ignored.
	/// </summary>
	internal unsafe static void ConstructSamples(NativeLayouts.SampleCursorBase* _Param_00, UGC.UGSamplingInference.UGSamplePosition* _Ptr, UGC.UGSamplingInference.UGSamplePosition* source)
	{
		CopyConstructSample(_Ptr, source);
	}

	internal unsafe static void RegisterOnwSignals()
	{
		// OnwSignalHandler is read as a raw address, and that one address is registered for all
		// seven signal numbers, so a single routine handles every one of them.
		long handler = OnwSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	internal unsafe static void DestroyStatsVector(OGDC.StatsVectorHandle* self)
	{
		// Both DestroyStatsVector overloads end in DestroyStatsVectorCore. This one first
		// reinterprets the handle as the Block24_38 vector layout.
		DestroyStatsVectorCore((NativeLayouts.Block24_38*)self);
	}

	internal unsafe static void DestroyStatsVector(NativeLayouts.Block24_38* self)
	{
		DestroyStatsVectorCore(self);
	}

	internal unsafe static NativeLayouts.StatsAllocator* ReturnStatsAllocator(NativeLayouts.StatsAllocator* self, NativeLayouts.StatsAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// Reinterprets the vector base's own address as its element-pointer slot, which assumes that
	/// slot sits at offset 0.
	/// </summary>
	internal unsafe static UGC.UGStatisticsType** StatsVectorBaseElements(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (UGC.UGStatisticsType**)self;
	}

	internal unsafe static UGC.UGStatisticsType** StatsVectorBaseElements2(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (UGC.UGStatisticsType**)self;
	}

	/// <summary>
	/// The allocator view shares the base's starting address with the element-pointer view from
	/// StatsVectorBaseElements.
	/// </summary>
	internal unsafe static NativeLayouts.StatsAllocator* StatsVectorBaseAllocator(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (NativeLayouts.StatsAllocator*)self;
	}

	internal unsafe static NativeLayouts.StatsAllocator* StatsVectorBaseAllocator2(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (NativeLayouts.StatsAllocator*)self;
	}

	internal unsafe static void InitStatsVectorBase(NativeLayouts.NativeBlock24Slot108* self, NativeLayouts.StatsAllocator* _Al)
	{
	}

	internal unsafe static void ResetStatsVectorBase(NativeLayouts.NativeBlock24Slot108* self, NativeLayouts.StatsAllocator* _Al)
	{
	}

	/// <summary>
	/// A push is forwarded directly to EmplaceStatistic with the same value pointer.
	/// </summary>
	internal unsafe static void PushStatistic(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _Val)
	{
		EmplaceStatistic(self, _Val);
	}

	/// <summary>
	/// Reinterprets the NativeBlock76 object as a statistics allocator at the same address.
	/// </summary>
	internal unsafe static NativeLayouts.StatsAllocator* CastStatsAllocatorRef(NativeLayouts.NativeBlock76* self)
	{
		return (NativeLayouts.StatsAllocator*)self;
	}

	internal unsafe static NativeLayouts.StatsAllocator* CastStatsAllocatorRef2(NativeLayouts.NativeBlock76* self)
	{
		return (NativeLayouts.StatsAllocator*)self;
	}

	/// <summary>
	/// Views the vector base's address as a statistics iterator, so the iterator's first field
	/// overlays the element-pointer slot.
	/// </summary>
	internal unsafe static NativeLayouts.StatsIterator* CastStatsVectorIterator(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (NativeLayouts.StatsIterator*)self;
	}

	internal unsafe static NativeLayouts.StatsIterator* CastStatsVectorIterator2(NativeLayouts.NativeBlock24Slot108* self)
	{
		return (NativeLayouts.StatsIterator*)self;
	}

	internal unsafe static void CopyStatsVectorBase(NativeLayouts.NativeBlock24Slot108* self, NativeLayouts.NativeBlock24Slot108* _Right)
	{
	}

	internal unsafe static void ClearStatsVectorBase(NativeLayouts.NativeBlock24Slot108* self)
	{
	}

	internal unsafe static void FillStatistics(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _Param_01, UGC.UGStatisticsType* _Param_02)
	{
	}

	internal unsafe static void InitStatistics(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last)
	{
	}

	/// <summary>
	/// 4611686018427387903 is 2^62 − 1, which is ulong.MaxValue / 4. It is the largest statistics
	/// count whose byte size, at 4 bytes each, still fits in a ulong.
	/// </summary>
	internal unsafe static ulong MaxStatsVectorSize(NativeLayouts.Block24_38* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static UGC.UGStatisticsType* AllocateStatistics(NativeLayouts.StatsAllocator* self, ulong _Count)
	{
		// The byte size is four bytes per statistic. Example: 10 statistics request 40 bytes.
		ulong byteCount = _Count * 4;
		// A count above ulong.MaxValue / 4 would wrap when multiplied by 4, so the size is pinned
		// to ulong.MaxValue instead of turning into a small wrapped number.
		if (4611686018427387903uL < _Count)
		{
			byteCount = ulong.MaxValue;
		}
		void* block;
		// Requests of 4096 bytes or more take the large-block path. Example: 1024 statistics (4096
		// bytes) go to AllocateLarge, while 1023 (4092 bytes) go to Allocate.
		if (byteCount >= 4096)
		{
			block = AllocateLarge(byteCount);
		}
		else if (byteCount != 0)
		{
			block = Allocate(byteCount);
		}
		else
		{
			// A zero count allocates nothing and yields null. Here null means an empty buffer, not
			// a failed allocation.
			block = null;
		}
		return (UGC.UGStatisticsType*)block;
	}

	internal unsafe static NativeLayouts.StatsIterator* CastStatsIterator(NativeLayouts.NativeBlock76* self)
	{
		return (NativeLayouts.StatsIterator*)self;
	}

	internal unsafe static NativeLayouts.StatsIterator* CastStatsIterator2(NativeLayouts.NativeBlock76* self)
	{
		return (NativeLayouts.StatsIterator*)self;
	}

	/// <summary>
	/// Returns the same 2^62 − 1 limit as MaxStatsVectorSize, so the vector and allocator caps
	/// agree.
	/// </summary>
	internal unsafe static ulong MaxStatsAllocatorSize(NativeLayouts.StatsAllocator* _Param_00)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static void CopyStatistics(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last, UGC.UGStatisticsType* _Dest)
	{
		// The vector is viewed as its allocator for the copy, and the end pointer returned by the
		// copy routine is discarded here, unlike in CopyStatisticsRange.
		UninitializedCopyStatistics(_First, _Last, _Dest, (NativeLayouts.StatsAllocator*)self);
	}

	internal unsafe static void CopyStatistics(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last, UGC.UGStatisticsType* _Dest, NativeLayouts.PrimaryTag _Param_04)
	{
		// The PrimaryTag argument only selects this overload; the behavior matches the
		// four-argument CopyStatistics.
		UninitializedCopyStatistics(_First, _Last, _Dest, (NativeLayouts.StatsAllocator*)self);
	}

	internal unsafe static NativeLayouts.Block24_38* ReturnStatsVector(NativeLayouts.Block24_38* _Val)
	{
		return _Val;
	}

	internal unsafe static void FillStatisticsRange(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last)
	{
		// The default forward_iterator_tag picks the forward-iterator AssignStatisticsRange
		// overload.
		NativeLayouts.forward_iterator_tag forward_iterator_tag = default(NativeLayouts.forward_iterator_tag);
		AssignStatisticsRange(self, _First, _Last, forward_iterator_tag);
	}

	internal unsafe static NativeLayouts.Block24_38* ReturnStatsVector2(NativeLayouts.Block24_38* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.Block24_38* ReturnStatsVector3(NativeLayouts.Block24_38* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.StatsAllocator* ReturnStatsAllocator(NativeLayouts.StatsAllocator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Same shape as the copy helpers but calls UninitializedMoveStatistics, and returns that
	/// routine's result with the vector viewed as its allocator.
	/// </summary>
	internal unsafe static UGC.UGStatisticsType* MoveStatistics(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last, UGC.UGStatisticsType* _Dest)
	{
		return UninitializedMoveStatistics(_First, _Last, _Dest, (NativeLayouts.StatsAllocator*)self);
	}

	internal unsafe static void SwapStatsAllocators(NativeLayouts.StatsAllocator* _Left, NativeLayouts.StatsAllocator* _Right)
	{
	}

	internal unsafe static void SwapStatsAllocators2(NativeLayouts.StatsAllocator* _Left, NativeLayouts.StatsAllocator* _Right)
	{
	}

	internal unsafe static UGC.UGStatisticsType* ReturnStatistic(UGC.UGStatisticsType* _Arg)
	{
		return _Arg;
	}

	internal unsafe static UGC.UGStatisticsType* ReturnStatistic2(UGC.UGStatisticsType* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Copies exactly four bytes from source to _Ptr, matching the 4-byte stride in CountStatistics
	/// and AdvanceStatistic. The allocator is not consulted.
	/// </summary>
	internal unsafe static void AssignStatistic(NativeLayouts.StatsAllocator* _Param_00, UGC.UGStatisticsType* _Ptr, UGC.UGStatisticsType* source)
	{
		*(int*)_Ptr = *(int*)source;
	}

	internal unsafe static void DestroyStatisticsRange(UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last, NativeLayouts.StatsAllocator* _Al)
	{
	}

	/// <summary>
	/// Shifting right by 2 divides the byte gap by 4. Example: a 20-byte gap holds 5 statistics.
	/// </summary>
	internal unsafe static long CountStatistics(UGC.UGStatisticsType** _First, UGC.UGStatisticsType** _Last)
	{
		return (*(long*)_Last - *(long*)_First >> 2);
	}

	/// <summary>
	/// Returns the copy routine's result, after reinterpreting the vector as its statistics
	/// allocator.
	/// </summary>
	internal unsafe static UGC.UGStatisticsType* CopyStatisticsRange(NativeLayouts.Block24_38* self, UGC.UGStatisticsType* _First, UGC.UGStatisticsType* _Last, UGC.UGStatisticsType* _Dest)
	{
		return UninitializedCopyStatistics(_First, _Last, _Dest, (NativeLayouts.StatsAllocator*)self);
	}

	internal unsafe static NativeLayouts.StatsAllocator* ReturnStatsAllocator2(NativeLayouts.StatsAllocator* self)
	{
		return self;
	}

	internal unsafe static void ResetStatisticsRange(UGC.UGStatisticsType** _First, UGC.UGStatisticsType** _Last)
	{
	}

	internal unsafe static UGC.UGStatisticsType* ReturnStatistic3(UGC.UGStatisticsType* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static NativeLayouts.StatsAllocator* ReturnStatsAllocator3(NativeLayouts.StatsAllocator* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void SwapStatsAllocators(NativeLayouts.StatsAllocator* _Left, NativeLayouts.StatsAllocator* _Right, NativeLayouts.PrimaryTag _Param_02)
	{
	}

	internal unsafe static void SwapStatsAllocators(NativeLayouts.StatsAllocator* left, NativeLayouts.StatsAllocator* right, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static void ConstructStatisticRange(UGC.UGStatisticsType* first, UGC.UGStatisticsType* last, NativeLayouts.StatsAllocator* allocator, NativeLayouts.PrimaryTag tag)
	{
	}

	/// <summary>
	/// Random-access overload of CountStatistics with the same 4-byte division.
	/// </summary>
	internal unsafe static long CountStatistics(UGC.UGStatisticsType** _First, UGC.UGStatisticsType** _Last, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		return (*(long*)_Last - *(long*)_First >> 2);
	}

	internal unsafe static UGC.UGStatisticsType* OffsetStatistic(UGC.UGStatisticsType* _Src, long _Param_01)
	{
		return _Src;
	}

	internal unsafe static NativeLayouts._Really_trivial_ptr_iterator_tag* ReturnPointerIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* self, UGC.UGStatisticsType** _Param_00, UGC.UGStatisticsType** _Param_01)
	{
		return self;
	}

	/// <summary>
	/// Stores the address of _UIt into the statistics iterator slot as a 64-bit value.
	/// </summary>
	internal unsafe static void AssignStatisticIterator(UGC.UGStatisticsType** _It, UGC.UGStatisticsType* _UIt)
	{
		*(long*)_It = (long)_UIt;
	}

	internal unsafe static void ResetStatisticsRange(UGC.UGStatisticsType** first, UGC.UGStatisticsType** last, NativeLayouts.SecondaryTag tag)
	{
	}

	internal unsafe static NativeLayouts._Really_trivial_ptr_iterator_tag* ReturnPointerIteratorTag2(NativeLayouts._Really_trivial_ptr_iterator_tag* self, UGC.UGStatisticsType** _Param_00, UGC.UGStatisticsType** _Param_01)
	{
		return self;
	}

	/// <summary>
	/// Advances by _Off statistics of 4 bytes each. Example: _Off -3 moves back 12 bytes.
	/// </summary>
	internal unsafe static void AdvanceStatistic(UGC.UGStatisticsType** _Where, long _Off)
	{
		*(long*)_Where += (long)(_Off * 4);
	}

	/// <summary>
	/// Random-access overload of AdvanceStatistic, with identical 4-byte scaling.
	/// </summary>
	internal unsafe static void AdvanceStatistic(UGC.UGStatisticsType** _Where, long _Off, NativeLayouts.random_access_iterator_tag _Param_02)
	{
		*(long*)_Where += (long)(_Off * 4);
	}

	internal unsafe static NativeLayouts.AllocatorBase* ReturnAllocatorBase3(NativeLayouts.AllocatorBase* self)
	{
		return self;
	}

	internal unsafe static void RegisterOqoSignals()
	{
		// Uses OqoSignalHandler for the same seven numbers as RegisterOnwSignals. Each signal call
		// replaces the earlier handler for its number, so whichever register routine runs last
		// decides which handler receives these signals.
		long handler = OqoSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	internal unsafe static NativeLayouts.TreeNode* TreeHeadNode(NativeLayouts.NativeBlock24_8B* self)
	{
		// The object's first 8 bytes hold a pointer, and the head node is taken 32 bytes past that
		// address. Example: a stored pointer of 4096 gives a head node at 4128. The result is
		// computed only and never dereferenced here.
		return (NativeLayouts.TreeNode*)(*(long*)self + 32L);
	}

	internal unsafe static NativeLayouts.TreeNode* ReturnTreeNode(NativeLayouts.TreeNode* _Val)
	{
		return _Val;
	}

	internal unsafe static NativeLayouts.TreeNode* TreeHeadNode2(NativeLayouts.NativeBlock24_8B* self)
	{
		// Same 32-byte offset as TreeHeadNode; both must change together if the head node moves.
		return (NativeLayouts.TreeNode*)(*(long*)self + 32L);
	}

	internal unsafe static NativeLayouts.TreeNode* TreeBaseHeadNode(NativeLayouts.TreeBase* self)
	{
		// Applies the 32-byte head-node offset to a TreeBase, whose first field must therefore be
		// the same pointer.
		return (NativeLayouts.TreeNode*)(*(long*)self + 32L);
	}

	internal unsafe static NativeLayouts.TreeNodeRef2* LookupKeyNode(NativeLayouts.TreeKeyStore* self, NativeLayouts.TreeNodeRef2* result, OGDC.OgdcUnicodeString* _Keyval)
	{
		// FindKeyNode fills result in place, and the same pointer is returned so the caller can
		// use it directly.
		FindKeyNode(self, result, _Keyval);
		return result;
	}

	/// <summary>
	/// Writes the address returned by FindLowerBound into the first 8 bytes of result and leaves
	/// the rest of result untouched.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock24_8B* LookupTreeKey(NativeLayouts.TreeMap* self, NativeLayouts.NativeBlock24_8B* result, OGDC.OgdcUnicodeString* _Keyval)
	{
		*(long*)result = (long)FindLowerBound(self, _Keyval);
		return result;
	}

	/// <summary>
	/// MarshalAs U1 makes the bool cross the native boundary as a single byte. The answer comes
	/// only from UnicodeStringsEqual, and the node argument is ignored.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareStrings(NativeLayouts.FloatNode* self, OGDC.OgdcUnicodeString* _Left, OGDC.OgdcUnicodeString* _Right)
	{
		return UnicodeStringsEqual(_Left, _Right);
	}

	/// <summary>
	/// Reinterprets the node address itself as the string value, so the key must lie at offset 0 of
	/// the node.
	/// </summary>
	internal unsafe static OGDC.OgdcUnicodeString* ReturnTreeValue(NativeLayouts.TreeMap* self, NativeLayouts.TreeNode* _Val)
	{
		return (OGDC.OgdcUnicodeString*)_Val;
	}

	/// <summary>
	/// Stores the address of value, not a copy of the string, so the pair is usable only while that
	/// string lives.
	/// </summary>
	internal unsafe static NativeLayouts.StringPair* SetStringRef(NativeLayouts.StringPair* self, OGDC.OgdcUnicodeString* value)
	{
		*(long*)self = (long)value;
		return self;
	}

	internal unsafe static NativeLayouts.AllocatorBase* ReturnAllocatorBase(NativeLayouts.AllocatorBase* self)
	{
		return self;
	}

	internal unsafe static OGDC.OgdcUnicodeString* ReturnTreeValue(NativeLayouts.TreeNode* _Val)
	{
		return (OGDC.OgdcUnicodeString*)_Val;
	}

	/// <summary>
	/// Equality of keys is decided by UnicodeStringsEqual alone; the map argument takes no part.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool CompareTreeKeys(NativeLayouts.TreeMap* self, OGDC.OgdcUnicodeString* _Left, OGDC.OgdcUnicodeString* _Right)
	{
		return UnicodeStringsEqual(_Left, _Right);
	}

	/// <summary>
	/// Like SetStringRef: records the string's address in the pair's first slot and returns the
	/// pair for chaining.
	/// </summary>
	internal unsafe static NativeLayouts.StringPair* InitStringPair(NativeLayouts.StringPair* self, OGDC.OgdcUnicodeString* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	internal unsafe static NativeLayouts.piecewise_construct_t* ReturnPiecewiseTag(NativeLayouts.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.StringPair* ReturnStringPair(NativeLayouts.StringPair* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.AllocatorBase* ReturnAllocatorBase2(NativeLayouts.AllocatorBase* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.NativeBlock24_8B* ReturnTreeHead(NativeLayouts.NativeBlock24_8B* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* ReturnBool(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static NativeLayouts.NativeBlock24_8B* ReturnTreeHead2(NativeLayouts.NativeBlock24_8B* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Delegates to ResetTreeHeadBase through a NativeBlock76_8B view, so TreeBase and that layout
	/// must share their leading fields.
	/// </summary>
	internal unsafe static NativeLayouts.TreeBase* ResetTreeBase(NativeLayouts.TreeBase* self)
	{
		ResetTreeHeadBase((NativeLayouts.NativeBlock76_8B*)self);
		return self;
	}

	/// <summary>
	/// Zeroes only the first 8 bytes, the pointer slot that TreeBaseHeadNode reads. All other
	/// fields keep their values.
	/// </summary>
	internal unsafe static NativeLayouts.TreeBase* ClearTreeBase(NativeLayouts.TreeBase* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Clears just the leading pointer of the head base, in the same way as ClearTreeBase.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock76_8B* ClearTreeHeadBase(NativeLayouts.NativeBlock76_8B* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// The _Exact_args_t argument only selects this overload; the pair still keeps the string's
	/// address, not a copy.
	/// </summary>
	internal unsafe static NativeLayouts.StringPair* InitStringPair(NativeLayouts.StringPair* self, NativeLayouts._Exact_args_t _Param_01, OGDC.OgdcUnicodeString* _This_arg)
	{
		*(long*)self = (long)_This_arg;
		return self;
	}

	/// <summary>
	/// Same reset path as ResetTreeBase, applied to the NativeBlock24_8B layout.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock24_8B* ResetTreeHead(NativeLayouts.NativeBlock24_8B* self)
	{
		ResetTreeHeadBase((NativeLayouts.NativeBlock76_8B*)self);
		return self;
	}

	/// <summary>
	/// 288230376151711743 is 2^58 − 1, which equals ulong.MaxValue / 64.
	/// </summary>
	internal unsafe static ulong MaxTreeSize(NativeLayouts.TreeMap* self)
	{
		return 288230376151711743uL;
	}

	/// <summary>
	/// Returns the same 2^58 − 1 cap as the map overload, so the buffer and map limits match.
	/// </summary>
	internal unsafe static ulong MaxTreeSize(NativeLayouts.TreeEntryBuffer* buffer)
	{
		return 288230376151711743uL;
	}

	internal unsafe static NativeLayouts.AllocatorBase* ReturnAllocatorBase(NativeLayouts.AllocatorBase* self, NativeLayouts._Exact_args_t tag)
	{
		return self;
	}

	/// <summary>
	/// Stores the string's address into the cell's first 8 bytes; the string itself is not
	/// duplicated.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock127_8B* InitStringCell(NativeLayouts.NativeBlock127_8B* self, OGDC.OgdcUnicodeString* _Arg)
	{
		*(long*)self = (long)_Arg;
		return self;
	}

	/// <summary>
	/// Returns _Node unchanged; the tree node argument is not examined.
	/// </summary>
	internal unsafe static NativeLayouts.NativeBlock49_64B* ReturnTreeNodeEntry(NativeLayouts.TreeMap* self, NativeLayouts.NativeBlock49_64B* _Node, NativeLayouts.TreeNode* _Param_01)
	{
		return _Node;
	}

	internal unsafe static NativeLayouts.StringPair* ReturnStringPair2(NativeLayouts.StringPair* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Reads back the string pointer kept in the pair's first slot, the one written by
	/// InitStringPair and SetStringRef.
	/// </summary>
	internal unsafe static OGDC.OgdcUnicodeString* StringPairValue(NativeLayouts.StringPair* _Tuple)
	{
		return *(OGDC.OgdcUnicodeString**)_Tuple;
	}

	internal unsafe static void RegisterOraSignals()
	{
		// Binds OraSignalHandler to the same seven signal numbers. Like the other register
		// routines, it overrides any handler registered earlier for them.
		long handler = OraSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	internal unsafe static void RegisterPhvSignals()
	{
		// Registers PhvSignalHandler for the seven signal numbers. Calling this after another
		// register routine replaces that routine's handler.
		long handler = PhvSignalHandler;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	internal unsafe static void DestroyDequeWrapperA(OGDC.DequeWrapperA* self)
	{
		// The wrapper letters map to the deque letters in reverse: A to J, B to I, E to H, F to G.
		// Each wrapper is reinterpreted as its deque layout and tidied.
		TidyDequeJ((NativeLayouts.Block24_06*)self);
	}

	internal unsafe static void DestroyDequeWrapperB(OGDC.DequeWrapperB* self)
	{
		// Wrapper B is torn down through TidyDequeI via a DequeNodeI view.
		TidyDequeI((NativeLayouts.DequeNodeI*)self);
	}

	internal unsafe static void DestroyDequeWrapperE(OGDC.DequeWrapperE* self)
	{
		// Wrapper E is torn down through TidyDequeH via a DequeNodeH view.
		TidyDequeH((NativeLayouts.DequeNodeH*)self);
	}

	internal unsafe static void DestroyDequeWrapperF(OGDC.DequeWrapperF* self)
	{
		// Wrapper F is torn down through TidyDequeG via a DequeNodeG view.
		TidyDequeG((NativeLayouts.DequeNodeG*)self);
	}

	/// <summary>
	/// Direct destroy path for DequeNodeG; it ends in the same TidyDequeG call as
	/// DestroyDequeWrapperF.
	/// </summary>
	internal unsafe static void DestroyDequeNodeG(NativeLayouts.DequeNodeG* self)
	{
		TidyDequeG(self);
	}

	internal unsafe static void DestroyDequeNodeH(NativeLayouts.DequeNodeH* self)
	{
		TidyDequeH(self);
	}

	internal unsafe static void DestroyDequeNodeI(NativeLayouts.DequeNodeI* self)
	{
		TidyDequeI(self);
	}

	/// <summary>
	/// Direct destroy path for Block24_06; it shares TidyDequeJ with DestroyDequeWrapperA.
	/// </summary>
	internal unsafe static void DestroyDequeNodeJ(NativeLayouts.Block24_06* self)
	{
		TidyDequeJ(self);
	}

	internal unsafe static NativeLayouts.AllocatorAym* ReturnAllocatorAym(NativeLayouts.AllocatorAym* self, NativeLayouts.AllocatorAym* _Al)
	{
		return self;
	}

	/// <summary>
	/// Reinterprets the block's address as the array-pointer slot, which assumes that slot is at
	/// offset 0.
	/// </summary>
	internal unsafe static UGC.TRegionAttriEx** CastTRegionAttriArray(NativeLayouts.NativeBlock24Slot60* self)
	{
		return (UGC.TRegionAttriEx**)self;
	}

	internal unsafe static UGC.TRegionAttriEx** CastTRegionAttriArray2(NativeLayouts.NativeBlock24Slot60* self)
	{
		return (UGC.TRegionAttriEx**)self;
	}

	/// <summary>
	/// The allocator view starts at the same address as the array view from CastTRegionAttriArray.
	/// </summary>
	internal unsafe static NativeLayouts.AllocatorAym* CastAymPointer(NativeLayouts.NativeBlock24Slot60* self)
	{
		return (NativeLayouts.AllocatorAym*)self;
	}
}
