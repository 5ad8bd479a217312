/*
 * Thin pointer-level helpers for native containers that hold UGHiEdge, UGHiNode, UGHiRank and
 * UGHiConnectNode pointers, treating every container, holder and iterator as raw memory whose
 * first 8 bytes hold an address. Iterators are a single 64-bit word: begin helpers copy a
 * container's first word into a caller-supplied result, advance helpers add multiples of 8 bytes
 * (or a fixed 0x28), and the equality helpers compare those words alone. Pointer arrays come from
 * the Allocate* family, which turns a count into count × 8 bytes for @new, and go back through
 * delete in the Deallocate, Release and Free helpers. Whole-container assignment, copy and
 * teardown are handed to separately declared routines such as apzd, aqak and aqbk, and the holder
 * wrappers reinterpret their pointer as the container type, so each holder must begin with that
 * container's layout. RegisterSignalHandlers stands apart and installs one handler for a fixed set
 * of signal numbers.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    // delete and avsc are declared once, in Module1.cs.

    internal static unsafe CppStandardLib.SlotPine* AdvanceByNode(CppStandardLib.SlotPine* self)
    {
        *((long*)self) += 0x28L;
        // Moves the address in the first 8 bytes of self forward by 0x28 bytes in place and
        // returns the same pointer for chaining. For example, a slot holding 0x1000 holds 0x1028
        // afterwards. Nothing checks the new address against an end position.
        return self;
    }

    /// <summary>
    /// True when the two slots hold different addresses. Only the leading 64-bit word of each is
    /// compared, and U1 marshaling hands the bool to native callers as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NotEqualPointer(CppStandardLib.SlotPine* self, CppStandardLib.SlotPine* _Right)
    {
        return !(*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Complement of NotEqualPointer. Two slots that point at the same element compare equal
    /// whatever their remaining bytes hold.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualPointer(CppStandardLib.SlotPine* self, CppStandardLib.SlotPine* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    internal static unsafe void AssignSlot(CppStandardLib.SlotPine* self, CppStandardLib.SlotPine* other)
    {
    }

    internal static unsafe void DestroySegment(CppStandardLib.SegmentRebindAllocator* _Al, GeoCore.UGGridHistogram.UGHistogramSegmentInfo* _Ptr)
    {
    }

    /// <summary>
    /// The pointer comes back unchanged; no segment data is read, copied or moved, so the caller
    /// still owns the same object afterwards.
    /// </summary>
    internal static unsafe GeoCore.UGGridHistogram.UGHistogramSegmentInfo* ForwardSegment(GeoCore.UGGridHistogram.UGHistogramSegmentInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same identity return as ForwardSegment; the argument is not cleared, so the source pointer
    /// stays valid and usable after the call.
    /// </summary>
    internal static unsafe GeoCore.UGGridHistogram.UGHistogramSegmentInfo* MoveSegment(GeoCore.UGGridHistogram.UGHistogramSegmentInfo* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroySegmentInPlace(CppStandardLib.SegmentRebindAllocator* self, GeoCore.UGGridHistogram.UGHistogramSegmentInfo* _Ptr)
    {
    }

    /// <summary>
    /// Installs one handler value for seven signal numbers through signal. Each call replaces
    /// whatever handler was set before for that number, and none of the return values are examined.
    /// </summary>
    internal static unsafe void RegisterSignalHandlers()
    {
        // Read once into a local, so all seven registrations receive the same value.
        long handler = vch;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(0x15, handler);
        signal(0x16, handler);
    }

    /// <summary>
    /// Reinterprets the holder as the edge vector block and calls apzd, the same routine
    /// DisposeEdgeVector uses. The holder's layout must therefore begin with that block for the
    /// cast to address the right fields.
    /// </summary>
    internal static unsafe void DisposeEdgeVectorHolder(NativeInterop.Block32Item084* self)
    {
        apzd((CppStandardLib.NativeBlock40*)self);
    }

    /// <summary>
    /// Copy-constructs by treating both holders as EntryCapacityTraits and delegating to apxm. Self
    /// is returned so the call can be used as an expression.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeInterop.EntryTraitsHolder* CopyConstructEntryHolder(NativeInterop.EntryTraitsHolder* self, NativeInterop.EntryTraitsHolder* other)
    {
        apxm((CppStandardLib.EntryCapacityTraits*)self, (CppStandardLib.EntryCapacityTraits*)other);
        return self;
    }

    /// <summary>
    /// Differs from CopyConstructEntryHolder only in calling apxo instead of apxm. Keep the two
    /// routines distinct when changing either, because callers reach them through different entry
    /// points.
    /// </summary>
    internal static unsafe NativeInterop.EntryTraitsHolder* AssignEntryHolder(NativeInterop.EntryTraitsHolder* self, NativeInterop.EntryTraitsHolder* other)
    {
        apxo((CppStandardLib.EntryCapacityTraits*)self, (CppStandardLib.EntryCapacityTraits*)other);
        return self;
    }

    /// <summary>
    /// Node-vector counterpart of DisposeEdgeVectorHolder: the holder is cast to the node block and
    /// handed to aqad, as in DisposeNodeVector.
    /// </summary>
    internal static unsafe void DisposeNodeVectorHolder(NativeInterop.Block32Item085* self)
    {
        aqad((CppStandardLib.NativeBlock41*)self);
    }

    /// <summary>
    /// Both holders are viewed as node lists and aqak does the assignment; AssignNodeListBase
    /// reaches the same routine, so list assignment behaves identically through either type.
    /// </summary>
    internal static unsafe NativeInterop.NodeListHolder* AssignNodeListHolder(NativeInterop.NodeListHolder* self, NativeInterop.NodeListHolder* other)
    {
        aqak((CppStandardLib.NodeList*)self, (CppStandardLib.NodeList*)other);
        return self;
    }

    /// <summary>
    /// Rank-list assignment goes through aqaq, shared with AssignRankListBase; self is returned so
    /// chained assignment keeps working.
    /// </summary>
    internal static unsafe NativeInterop.Block16Item120* AssignRankListHolder(NativeInterop.Block16Item120* self, NativeInterop.Block16Item120* other)
    {
        aqaq((CppStandardLib.RankList*)self, (CppStandardLib.RankList*)other);
        return self;
    }

    /// <summary>
    /// Casts the holder to the rank block and calls aqbd, the routine DisposeRankVector uses
    /// directly.
    /// </summary>
    internal static unsafe void DisposeRankVectorHolder(NativeInterop.Block32Item086* self)
    {
        aqbd((CppStandardLib.NativeBlock42*)self);
    }

    /// <summary>
    /// Edge-list assignment through aqbk, shared with AssignEdgeListBase; only the pointer types
    /// differ between the two entry points.
    /// </summary>
    internal static unsafe NativeInterop.Block16Item119* AssignEdgeListHolder(NativeInterop.Block16Item119* self, NativeInterop.Block16Item119* other)
    {
        aqbk((CppStandardLib.EdgeList*)self, (CppStandardLib.EdgeList*)other);
        return self;
    }

    /// <summary>
    /// Connect-node vector teardown through aqca, reached with the holder reinterpreted as the
    /// block type.
    /// </summary>
    internal static unsafe void DisposeConnectNodeVectorHolder(NativeInterop.Block32Item083* self)
    {
        aqca((CppStandardLib.NativeBlock39*)self);
    }

    /// <summary>
    /// Direct form of DisposeEdgeVectorHolder. Both end in apzd, so a change to edge-vector
    /// teardown belongs in that routine rather than in either wrapper.
    /// </summary>
    internal static unsafe void DisposeEdgeVector(CppStandardLib.NativeBlock40* self)
    {
        apzd(self);
    }

    /// <summary>
    /// Direct form of DisposeNodeVectorHolder; both paths end in aqad.
    /// </summary>
    internal static unsafe void DisposeNodeVector(CppStandardLib.NativeBlock41* self)
    {
        aqad(self);
    }

    /// <summary>
    /// Base-typed entry to aqak. The cast assumes the base type and the node list share their
    /// leading layout.
    /// </summary>
    internal static unsafe CppStandardLib.NodeListBase* AssignNodeListBase(CppStandardLib.NodeListBase* self, CppStandardLib.NodeListBase* _Right)
    {
        aqak((CppStandardLib.NodeList*)self, (CppStandardLib.NodeList*)_Right);
        return self;
    }

    /// <summary>
    /// Base-typed entry to aqaq, mirroring AssignRankListHolder.
    /// </summary>
    internal static unsafe CppStandardLib.RankListBase* AssignRankListBase(CppStandardLib.RankListBase* self, CppStandardLib.RankListBase* _Right)
    {
        aqaq((CppStandardLib.RankList*)self, (CppStandardLib.RankList*)_Right);
        return self;
    }

    internal static unsafe void DisposeRankVector(CppStandardLib.NativeBlock42* self)
    {
        aqbd(self);
    }

    /// <summary>
    /// Base-typed entry to aqbk, mirroring AssignEdgeListHolder.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeListBase* AssignEdgeListBase(CppStandardLib.EdgeListBase* self, CppStandardLib.EdgeListBase* _Right)
    {
        aqbk((CppStandardLib.EdgeList*)self, (CppStandardLib.EdgeList*)_Right);
        return self;
    }

    /// <summary>
    /// Direct form of DisposeConnectNodeVectorHolder; both paths end in aqca.
    /// </summary>
    internal static unsafe void DisposeConnectNodeVector(CppStandardLib.NativeBlock39* self)
    {
        aqca(self);
    }

    /// <summary>
    /// Releases the block whose address sits in the first 8 bytes of self. The field is not reset,
    /// so self still holds the released address afterwards and must not be freed again or read
    /// through.
    /// </summary>
    internal static unsafe void FreeConnectNodeListHead(CppStandardLib.ConnectNodeListHolder* self)
    {
        delete((void*)(*((long*)self)));
    }

    /// <summary>
    /// Same first-word release as FreeConnectNodeListHead, applied to node list storage; the stored
    /// address is left in place.
    /// </summary>
    internal static unsafe void FreeNodeListStorage(CppStandardLib.Block16Record79* self)
    {
        delete((void*)(*((long*)self)));
    }

    /// <summary>
    /// First-word release for rank list storage; self keeps the stale address afterwards.
    /// </summary>
    internal static unsafe void FreeRankListStorage(CppStandardLib.Block16Record66* self)
    {
        delete((void*)(*((long*)self)));
    }

    /// <summary>
    /// First-word release for edge list storage; self keeps the stale address afterwards.
    /// </summary>
    internal static unsafe void FreeEdgeListStorage(CppStandardLib.Block16Record65* self)
    {
        delete((void*)(*((long*)self)));
    }

    /// <summary>
    /// Deletes the address held in the record's first word; the record itself is not freed, and the
    /// word is not cleared.
    /// </summary>
    internal static unsafe void FreeBlockRecord40(CppStandardLib.Block16Record40* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe void FreeBlockRecord27(CppStandardLib.Block16Record27* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe void FreeBlockRecord26(CppStandardLib.Block16Record26* self)
    {
        delete((void*)(*((long*)self)));
    }

    /// <summary>
    /// Copies the vector's first word into result and returns result, the out-parameter form used
    /// throughout. An empty vector yields whatever that word holds, possibly null, and
    /// GetEdgeRecordValue later reads it back unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.Record8Bytes17* GetEdgeVectorBegin(CppStandardLib.NativeBlock40* self, CppStandardLib.Record8Bytes17* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    /// <summary>
    /// Same copy as the Record8Bytes17 overload. The result type decides which helpers apply next:
    /// GetEdgeCurrent, EdgeLaneEquals, EdgeLaneNotEquals and AdvanceIterator all take LaneGorse.
    /// </summary>
    internal static unsafe CppStandardLib.LaneGorse* GetEdgeVectorBegin(CppStandardLib.NativeBlock40* self, CppStandardLib.LaneGorse* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe void DestroyEdgeRange(CppStandardLib.NativeBlock40* self, GeoCore.UGSchematicHierarchical.UGHiEdge** _First, GeoCore.UGSchematicHierarchical.UGHiEdge** _Last)
    {
    }

    internal static unsafe void InitEdgeBufferOwner(CppStandardLib.TwentyFourByteBlock096* self, CppStandardLib.EdgeBufferHolder* other)
    {
    }

    /// <summary>
    /// Result is returned without being written, and nothing is read from self.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeBufferHolder* GetEdgeBufferAllocator(CppStandardLib.TwentyFourByteBlock096* self, CppStandardLib.EdgeBufferHolder* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.EdgeBufferHolder* CopyEdgeBufferHolder(CppStandardLib.EdgeBufferHolder* self, CppStandardLib.EdgeBufferHolder* result)
    {
        return result;
    }

    /// <summary>
    /// _Count is not read. Only _Ptr reaches delete, so this call cannot release part of a buffer.
    /// </summary>
    internal static unsafe void DeallocateEdgeBuffer(CppStandardLib.EdgeBufferHolder* self, GeoCore.UGSchematicHierarchical.UGHiEdge** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the list's first word into the cursor. GetEdgeBegin later treats that word as a node
    /// address and steps two pointer slots past it.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeCursor* GetConnectNodeListBegin(CppStandardLib.EntryCapacityTraits* self, CppStandardLib.EdgeCursor* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    /// <summary>
    /// Same copy for the EdgeIterator type, which ConnectNodeIteratorEquals compares and
    /// GetConnectNodeBegin dereferences.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeIterator* GetConnectNodeListBegin(CppStandardLib.EntryCapacityTraits* self, CppStandardLib.EdgeIterator* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    /// <summary>
    /// Teardown of the traits block is delegated entirely to apzm.
    /// </summary>
    internal static unsafe void DisposeEntryTraits(CppStandardLib.EntryCapacityTraits* self)
    {
        apzm(self);
    }

    /// <summary>
    /// First-word release for the connect-node list; the list header itself stays allocated and
    /// still holds the old address.
    /// </summary>
    internal static unsafe void FreeConnectNodeList(CppStandardLib.ConnectNodeList* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe void InitConnectNodeListAllocator(CppStandardLib.ConnectNodeList* self, CppStandardLib.ConnectNodeIteratorBase* other)
    {
    }

    internal static unsafe CppStandardLib.ConnectNodeIteratorBase* GetConnectNodeListAllocator(CppStandardLib.ConnectNodeList* self, CppStandardLib.ConnectNodeIteratorBase* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.ConnectNodeStorageAllocator* CopyConnectNodeStorageAllocator(CppStandardLib.ConnectNodeStorageAllocator* self, CppStandardLib.ConnectNodeStorageAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// As with DeallocateEdgeBuffer, the count is ignored and the whole block at _Ptr goes to
    /// delete.
    /// </summary>
    internal static unsafe void DeallocateConnectNodeBuffer(CppStandardLib.ConnectNodeStorageAllocator* self, GeoCore.UGSchematicHierarchical.UGHiConnectNode** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.ConnectNodeIteratorBase* CopyConnectNodeIteratorBase(CppStandardLib.ConnectNodeIteratorBase* self, CppStandardLib.ConnectNodeIteratorBase* result)
    {
        return result;
    }

    /// <summary>
    /// Copies the node vector's first word into result; InitNodeIterator builds the same one-word
    /// form from an explicit slot address.
    /// </summary>
    internal static unsafe CppStandardLib.LaneHazel* GetNodeVectorBegin(CppStandardLib.NativeBlock41* self, CppStandardLib.LaneHazel* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe void DeallocateNodes(CppStandardLib.NativeBlock41* self, GeoCore.UGSchematicHierarchical.UGHiNode** _First, GeoCore.UGSchematicHierarchical.UGHiNode** _Last)
    {
    }

    internal static unsafe void InitNodeStorageOwner(CppStandardLib.TwentyFourByteBlock097* self, CppStandardLib.NodeStorageAllocator* other)
    {
    }

    internal static unsafe CppStandardLib.NodeStorageAllocator* GetNodeStorageAllocator(CppStandardLib.TwentyFourByteBlock097* self, CppStandardLib.NodeStorageAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeStorageAllocator* CopyNodeStorageAllocator(CppStandardLib.NodeStorageAllocator* self, CppStandardLib.NodeStorageAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// The count is ignored; the block at _Ptr goes to delete as a whole.
    /// </summary>
    internal static unsafe void DeallocateNodeBuffer(CppStandardLib.NodeStorageAllocator* self, GeoCore.UGSchematicHierarchical.UGHiNode** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Deletes the address in the record's first word without clearing it.
    /// </summary>
    internal static unsafe void FreeNodeList(CppStandardLib.Block16Record02* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe CppStandardLib.RankAllocator2* GetNodeListNodeAllocator(CppStandardLib.Block16Record02* self, CppStandardLib.RankAllocator2* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.RankAllocator2* CopyRankAllocator2(CppStandardLib.RankAllocator2* self, CppStandardLib.RankAllocator2* result)
    {
        return result;
    }

    /// <summary>
    /// First-word release for the rank list owner, same pattern as FreeNodeList.
    /// </summary>
    internal static unsafe void FreeRankList(CppStandardLib.RankListNodeOwner* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe CppStandardLib.NodeContainerAllocator* GetRankListAllocator(CppStandardLib.RankListNodeOwner* self, CppStandardLib.NodeContainerAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeContainerAllocator* CopyNodeContainerAllocator(CppStandardLib.NodeContainerAllocator* self, CppStandardLib.NodeContainerAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// Copies the rank vector's first word into result, giving a one-word iterator.
    /// </summary>
    internal static unsafe CppStandardLib.LaneIris* GetRankVectorBegin(CppStandardLib.NativeBlock42* self, CppStandardLib.LaneIris* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe void DestroyRankRange(CppStandardLib.NativeBlock42* self, GeoCore.UGSchematicHierarchical.UGHiRank** _First, GeoCore.UGSchematicHierarchical.UGHiRank** _Last)
    {
    }

    internal static unsafe void InitRankStorageOwner(CppStandardLib.TwentyFourByteBlock098* self, CppStandardLib.RankStorageAllocator* other)
    {
    }

    internal static unsafe CppStandardLib.RankStorageAllocator* GetRankStorageAllocator(CppStandardLib.TwentyFourByteBlock098* self, CppStandardLib.RankStorageAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.RankStorageAllocator* CopyRankStorageAllocator(CppStandardLib.RankStorageAllocator* self, CppStandardLib.RankStorageAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// The count is ignored; the block at _Ptr goes to delete as a whole.
    /// </summary>
    internal static unsafe void DeallocateRankBuffer(CppStandardLib.RankStorageAllocator* self, GeoCore.UGSchematicHierarchical.UGHiRank** _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// First-word release for the edge list owner; the word keeps its old value.
    /// </summary>
    internal static unsafe void FreeEdgeList(CppStandardLib.EdgeListNodeOwner* self)
    {
        delete((void*)(*((long*)self)));
    }

    internal static unsafe CppStandardLib.EntryContainerAllocatorB* GetEdgeListAllocator(CppStandardLib.EdgeListNodeOwner* self, CppStandardLib.EntryContainerAllocatorB* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.EntryContainerAllocatorB* CopyEntryContainerAllocatorB(CppStandardLib.EntryContainerAllocatorB* self, CppStandardLib.EntryContainerAllocatorB* result)
    {
        return result;
    }

    /// <summary>
    /// Copies the connect-node vector's first word into result, matching the form
    /// InitConnectNodeIterator produces.
    /// </summary>
    internal static unsafe CppStandardLib.LaneFir* GetConnectNodeVectorBegin(CppStandardLib.NativeBlock39* self, CppStandardLib.LaneFir* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe void DestroyConnectNodeRange(CppStandardLib.NativeBlock39* self, GeoCore.UGSchematicHierarchical.UGHiConnectNode** _First, GeoCore.UGSchematicHierarchical.UGHiConnectNode** _Last)
    {
    }

    internal static unsafe void InitConnectNodeStorageOwner(CppStandardLib.TwentyFourByteBlock095* self, CppStandardLib.ConnectNodeStorageAllocator* other)
    {
    }

    internal static unsafe CppStandardLib.ConnectNodeStorageAllocator* GetConnectNodeStorageAllocator(CppStandardLib.TwentyFourByteBlock095* self, CppStandardLib.ConnectNodeStorageAllocator* result)
    {
        return result;
    }

    /// <summary>
    /// Reads the cursor's word as a node address and returns the address two pointer slots (16
    /// bytes) past it. For example, a cursor on a node at 0x4000 yields 0x4010. A cursor zeroed by
    /// ConstructEdgeCursor would yield 0x10, not null, so callers must check the cursor first.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiConnectNode** GetEdgeBegin(CppStandardLib.EdgeCursor* self)
    {
        return (((GeoCore.UGSchematicHierarchical.UGHiConnectNode**)(*((long*)self))) + 2L);
    }

    /// <summary>
    /// Compares only the stored node addresses. Since the list pointer passed at construction is
    /// never kept, iterators from different lists that sit on the same node compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConnectNodeIteratorEquals(CppStandardLib.EdgeIterator* self, CppStandardLib.EdgeIterator* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Returns the cursor's word as the current edge slot address, without dereferencing it.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiEdge** GetEdgeRecordValue(CppStandardLib.Record8Bytes17* self)
    {
        return (GeoCore.UGSchematicHierarchical.UGHiEdge**)(*((long*)self));
    }

    /// <summary>
    /// Fixed limit of 0x1fffffffffffffff, the largest count whose size in 8-byte slots still fits
    /// in 64 bits: 0x1fffffffffffffff × 8 = 0xfffffffffffffff8. Self is not read, so every vector
    /// reports the same value.
    /// </summary>
    internal static unsafe ulong MaxSizeBytes(CppStandardLib.NativeBlock40* self)
    {
        return 0x1fffffffffffffffUL;
    }

    internal static unsafe void DeallocateEdges(CppStandardLib.NativeBlock40* self, GeoCore.UGSchematicHierarchical.UGHiEdge** first, GeoCore.UGSchematicHierarchical.UGHiEdge** last)
    {
    }

    /// <summary>
    /// Returns self without writing to it.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeAllocator2* ConstructEdgeAllocator(CppStandardLib.EdgeAllocator2* self)
    {
        return self;
    }

    /// <summary>
    /// The count is ignored; only _Ptr reaches delete.
    /// </summary>
    internal static unsafe void ReleaseEdgeBuffer(CppStandardLib.EdgeAllocator2* self, GeoCore.UGSchematicHierarchical.UGHiEdge** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.EdgeBufferHolder* ConstructEdgeBufferHolder(CppStandardLib.EdgeBufferHolder* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.EdgeBufferHolder* ConstructEdgeBufferHolder(CppStandardLib.EdgeBufferHolder* self, CppStandardLib.EdgeAllocator2* _Right)
    {
        return self;
    }

    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiEdge** AllocateEdgeArray(CppStandardLib.EdgeBufferHolder* self, ulong _Count)
    {
        void* ptr = null;
        // A zero count skips both allocation and the failure branch, so the result is null without
        // avsc running. Callers cannot tell this null from a failed allocation by the pointer
        // alone.
        if (_Count != 0UL)
        {
            // Counts above this bound would make _Count × 8 wrap past 2^64, so they leave ptr null
            // and fall into the failure branch instead of requesting a wrapped size. A count of 3
            // passes and asks @new for 24 bytes.
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            // Reached for an oversized count or a null from @new. avsc runs first, and if it
            // returns, the caller still gets null.
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiEdge**)ptr;
    }

    internal static unsafe CppStandardLib.EdgeAllocator2* CopyConstructEdgeAllocator(CppStandardLib.EdgeAllocator2* self, CppStandardLib.EdgeAllocator2* _Al)
    {
        return self;
    }

    /// <summary>
    /// Copies the traits block's first word into result; InitEdgeCursorResult produces the same
    /// one-word form from a node address.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeCursorResult* GetEntryCursor(CppStandardLib.EntryCapacityTraits* self, CppStandardLib.EdgeCursorResult* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    /// <summary>
    /// Deletes the node passed in. Self is not consulted or updated, so unlinking the node from any
    /// list must happen before this call.
    /// </summary>
    internal static unsafe void FreeConnectNode(CppStandardLib.ConnectNodeListHolder* self, CppStandardLib.ConnectNodeStorage* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocatorBase* ConstructConnectNodeAllocatorBase(CppStandardLib.ConnectNodeAllocatorBase* self)
    {
        return self;
    }

    /// <summary>
    /// Only the address reaches delete; count and self are not read.
    /// </summary>
    internal static unsafe void ReleaseConnectNodeBuffer(CppStandardLib.ConnectNodeAllocatorBase* self, GeoCore.UGSchematicHierarchical.UGHiConnectNode** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Deletes the given node only; the list at self is not touched, so any links to the node must
    /// already be removed.
    /// </summary>
    internal static unsafe void FreeConnectNodeListNode(CppStandardLib.ConnectNodeList* self, CppStandardLib.ConnectNodeStorage* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe CppStandardLib.ConnectNodeStorageAllocator* ConstructConnectNodeStorageAllocator(CppStandardLib.ConnectNodeStorageAllocator* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.ConnectNodeStorageAllocator* ConstructConnectNodeStorageAllocator(CppStandardLib.ConnectNodeStorageAllocator* self, CppStandardLib.ConnectNodeAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiConnectNode** AllocateConnectNodeArray(CppStandardLib.ConnectNodeStorageAllocator* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiConnectNode**)ptr;
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocatorBase* CopyConstructConnectNodeAllocatorBase(CppStandardLib.ConnectNodeAllocatorBase* self, CppStandardLib.ConnectNodeAllocatorBase* _Al)
    {
        return self;
    }

    internal static unsafe CppStandardLib.ConnectNodeIteratorBase* ConstructConnectNodeIteratorBase(CppStandardLib.ConnectNodeIteratorBase* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.ConnectNodeIteratorBase* ConstructConnectNodeIteratorBase(CppStandardLib.ConnectNodeIteratorBase* self, CppStandardLib.ConnectNodeAllocator2* _Right)
    {
        return self;
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocator2* CopyConstructConnectNodeAllocator2(CppStandardLib.ConnectNodeAllocator2* self, CppStandardLib.ConnectNodeAllocator2* _Al)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the node as the address of its own first 8 bytes, so the link stored at offset
    /// 0 can be read or rewritten through the result. No memory is touched here.
    /// </summary>
    internal static unsafe CppStandardLib.ConnectNodeStorage** GetConnectNodeLink(CppStandardLib.ConnectNodeStorage* _Pnode)
    {
        return (CppStandardLib.ConnectNodeStorage**)_Pnode;
    }

    /// <summary>
    /// Same 0x1fffffffffffffff bound as MaxSizeBytes, keeping node counts within the range where
    /// the 8-byte slot size does not overflow.
    /// </summary>
    internal static unsafe ulong NodeVectorMaxSize(CppStandardLib.NativeBlock41* self)
    {
        return 0x1fffffffffffffffUL;
    }

    internal static unsafe void ReleaseNodeBuffer(CppStandardLib.NodeAllocator4* self, GeoCore.UGSchematicHierarchical.UGHiNode** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.NodeStorageAllocator* ConstructNodeStorageAllocator(CppStandardLib.NodeStorageAllocator* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.NodeStorageAllocator* ConstructNodeStorageAllocator(CppStandardLib.NodeStorageAllocator* self, CppStandardLib.NodeAllocator4* _Right)
    {
        return self;
    }

    /// <summary>
    /// Node-slot version of AllocateEdgeArray. A count of 0x2000000000000000 exceeds the bound and
    /// ends in avsc plus a null return, while 4 requests 32 bytes.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiNode** AllocateNodeArray(CppStandardLib.NodeStorageAllocator* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiNode**)ptr;
    }

    internal static unsafe CppStandardLib.NodeAllocator4* CopyConstructNodeAllocator(CppStandardLib.NodeAllocator4* self, CppStandardLib.NodeAllocator4* _Al)
    {
        return self;
    }

    /// <summary>
    /// Copies the node list's first word into the iterator. InitNodeListIterator stores an explicit
    /// node address in the same single word.
    /// </summary>
    internal static unsafe CppStandardLib.NodeListIterator* GetNodeListBegin(CppStandardLib.NodeList* self, CppStandardLib.NodeListIterator* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe CppStandardLib.NodeBaseLink* GetNodeListLinkAllocator(CppStandardLib.NodeList* self, CppStandardLib.NodeBaseLink* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeBaseLink* GetNodeLinkAllocator(CppStandardLib.Block16Record79* self, CppStandardLib.NodeBaseLink* result)
    {
        return result;
    }

    internal static unsafe void InitNodeLinkAllocator(CppStandardLib.Block16Record79* self, CppStandardLib.NodeBaseLink* other)
    {
    }

    internal static unsafe void InitNodeListAllocator(CppStandardLib.Block16Record02* self, CppStandardLib.RankAllocator2* other)
    {
    }

    /// <summary>
    /// Deletes the given node; self is not read, so the node must already be unlinked.
    /// </summary>
    internal static unsafe void FreeNodeListNode(CppStandardLib.Block16Record02* self, CppStandardLib.NodeStorage* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe CppStandardLib.RankAllocator2* ConstructRankAllocator2(CppStandardLib.RankAllocator2* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.RankAllocator2* ConstructRankAllocator2(CppStandardLib.RankAllocator2* self, CppStandardLib.NodeIteratorBase2* _Right)
    {
        return self;
    }

    internal static unsafe CppStandardLib.NodeIteratorBase2* CopyConstructNodeIteratorBase2(CppStandardLib.NodeIteratorBase2* self, CppStandardLib.NodeIteratorBase2* _Al)
    {
        return self;
    }

    /// <summary>
    /// Copies the rank list's first word into the iterator, the same one-word form
    /// InitRankListIterator writes.
    /// </summary>
    internal static unsafe CppStandardLib.RankListIterator* GetRankListBegin(CppStandardLib.RankList* self, CppStandardLib.RankListIterator* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe CppStandardLib.ListLinkAllocator* GetRankListLinkAllocator(CppStandardLib.RankList* self, CppStandardLib.ListLinkAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.ListLinkAllocator* GetRankLinkAllocator(CppStandardLib.Block16Record66* self, CppStandardLib.ListLinkAllocator* result)
    {
        return result;
    }

    internal static unsafe void InitRankLinkAllocator(CppStandardLib.Block16Record66* self, CppStandardLib.ListLinkAllocator* other)
    {
    }

    internal static unsafe void InitRankListAllocator(CppStandardLib.RankListNodeOwner* self, CppStandardLib.NodeContainerAllocator* other)
    {
    }

    /// <summary>
    /// Deletes the given rank node; the owner at self is left unchanged.
    /// </summary>
    internal static unsafe void FreeRankListNode(CppStandardLib.RankListNodeOwner* self, CppStandardLib.RankStorage* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe CppStandardLib.NodeContainerAllocator* ConstructNodeContainerAllocator(CppStandardLib.NodeContainerAllocator* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.NodeContainerAllocator* ConstructNodeContainerAllocator(CppStandardLib.NodeContainerAllocator* self, CppStandardLib.NodeAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe CppStandardLib.NodeAllocatorBase* CopyConstructNodeAllocatorBase(CppStandardLib.NodeAllocatorBase* self, CppStandardLib.NodeAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Same fixed bound as the other vectors; it does not depend on self.
    /// </summary>
    internal static unsafe ulong RankVectorMaxSize(CppStandardLib.NativeBlock42* self)
    {
        return 0x1fffffffffffffffUL;
    }

    internal static unsafe void ReleaseRankBuffer(CppStandardLib.RankAllocator* self, GeoCore.UGSchematicHierarchical.UGHiRank** _Ptr, ulong count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.RankStorageAllocator* ConstructRankStorageAllocator(CppStandardLib.RankStorageAllocator* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.RankStorageAllocator* ConstructRankStorageAllocator(CppStandardLib.RankStorageAllocator* self, CppStandardLib.RankAllocator* _Right)
    {
        return self;
    }

    /// <summary>
    /// Rank-slot version of AllocateEdgeArray: zero gives null without avsc, counts within the
    /// bound request _Count × 8 bytes, and failures call avsc and return null.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiRank** AllocateRankArray(CppStandardLib.RankStorageAllocator* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiRank**)ptr;
    }

    internal static unsafe CppStandardLib.RankAllocator* CopyConstructRankAllocator(CppStandardLib.RankAllocator* self, CppStandardLib.RankAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Copies the edge list's first word into the iterator, matching InitEdgeListIterator.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeListIterator* GetEdgeListBegin(CppStandardLib.EdgeList* self, CppStandardLib.EdgeListIterator* result)
    {
        *((long*)result) = *((long*)self);
        return result;
    }

    internal static unsafe CppStandardLib.ListLinkAllocator* GetEdgeListLinkAllocator(CppStandardLib.EdgeList* self, CppStandardLib.ListLinkAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.ListLinkAllocator* GetEdgeLinkAllocator(CppStandardLib.Block16Record65* self, CppStandardLib.ListLinkAllocator* result)
    {
        return result;
    }

    internal static unsafe void InitEdgeLinkAllocator(CppStandardLib.Block16Record65* self, CppStandardLib.ListLinkAllocator* other)
    {
    }

    internal static unsafe void InitEdgeListAllocator(CppStandardLib.EdgeListNodeOwner* self, CppStandardLib.EntryContainerAllocatorB* other)
    {
    }

    /// <summary>
    /// Deletes the given edge node; self is not read or updated.
    /// </summary>
    internal static unsafe void FreeEdgeListNode(CppStandardLib.EdgeListNodeOwner* self, CppStandardLib.EdgeStorage* _Pnode)
    {
        delete((void*)_Pnode);
    }

    internal static unsafe CppStandardLib.EntryContainerAllocatorB* ConstructEntryContainerAllocatorB(CppStandardLib.EntryContainerAllocatorB* self)
    {
        return self;
    }

    internal static unsafe CppStandardLib.EntryContainerAllocatorB* ConstructEntryContainerAllocatorB(CppStandardLib.EntryContainerAllocatorB* self, CppStandardLib.RankAllocatorBase* _Right)
    {
        return self;
    }

    internal static unsafe CppStandardLib.RankAllocatorBase* CopyConstructRankAllocatorBase(CppStandardLib.RankAllocatorBase* self, CppStandardLib.RankAllocatorBase* _Al)
    {
        return self;
    }

    /// <summary>
    /// Same fixed bound as the other vectors, independent of self.
    /// </summary>
    internal static unsafe ulong ConnectNodeVectorMaxSize(CppStandardLib.NativeBlock39* self)
    {
        return 0x1fffffffffffffffUL;
    }

    internal static unsafe void DeallocateConnectNodes(CppStandardLib.NativeBlock39* self, GeoCore.UGSchematicHierarchical.UGHiConnectNode** first, GeoCore.UGSchematicHierarchical.UGHiConnectNode** last)
    {
    }

    /// <summary>
    /// Default form writes 0, so the cursor holds a null address and compares equal only to another
    /// zeroed cursor.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeCursor* ConstructEdgeCursor(CppStandardLib.EdgeCursor* self)
    {
        *((long*)self) = 0L;
        return self;
    }

    /// <summary>
    /// _Plist is accepted but not stored; the cursor keeps only the node address.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeCursor* ConstructEdgeCursor(CppStandardLib.EdgeCursor* self, CppStandardLib.ConnectNodeStorage* _Pnode, CppStandardLib.ConnectNodeListTag* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Stores only the node address, like the EdgeCursor overload. Comparisons through
    /// ConnectNodeIteratorEquals therefore depend on the node alone.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeIterator* ConstructEdgeIterator(CppStandardLib.EdgeIterator* self, CppStandardLib.ConnectNodeStorage* _Pnode, CppStandardLib.ConnectNodeListTag* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same two-slot step as GetEdgeBegin: an iterator on a node at 0x4000 yields 0x4010, and a
    /// zeroed iterator would yield 0x10.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiConnectNode** GetConnectNodeBegin(CppStandardLib.EdgeIterator* self)
    {
        return ((GeoCore.UGSchematicHierarchical.UGHiConnectNode**)(*((long*)self))) + 2L;
    }

    /// <summary>
    /// Stores the slot address; _Pvector is ignored, so the iterator carries no link back to its
    /// vector.
    /// </summary>
    internal static unsafe CppStandardLib.Record8Bytes17* InitEdgeIterator(CppStandardLib.Record8Bytes17* self, GeoCore.UGSchematicHierarchical.UGHiEdge** _Parg, CppStandardLib._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Advances by _Off whole 8-byte slots. For example, 0x2000 with _Off 3 becomes 0x2018, and a
    /// negative _Off moves back; no range check is made.
    /// </summary>
    internal static unsafe CppStandardLib.Record8Bytes17* AdvanceEdgeIterator(CppStandardLib.Record8Bytes17* self, long _Off)
    {
        *((long*)self) += _Off * 8L;
        return self;
    }

    /// <summary>
    /// Stores _Parg as the single word; _Pvector is not kept.
    /// </summary>
    internal static unsafe CppStandardLib.LaneGorse* InitEdgeIteratorFromNode(CppStandardLib.LaneGorse* self, GeoCore.UGSchematicHierarchical.UGHiEdge** _Parg, CppStandardLib._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Returns the current slot address without dereferencing it. The caller reads the edge pointer
    /// from that slot if needed.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiEdge** GetEdgeCurrent(CppStandardLib.LaneGorse* self)
    {
        return (GeoCore.UGSchematicHierarchical.UGHiEdge**)(*((long*)self));
    }

    /// <summary>
    /// Word comparison on LaneGorse iterators; positions from different vectors are equal only if
    /// their addresses coincide.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeLaneEquals(CppStandardLib.LaneGorse* self, CppStandardLib.LaneGorse* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeLaneNotEquals(CppStandardLib.LaneGorse* self, CppStandardLib.LaneGorse* _Right)
    {
        return !(*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Stores the node slot address; the vector argument is not retained.
    /// </summary>
    internal static unsafe CppStandardLib.LaneHazel* InitNodeIterator(CppStandardLib.LaneHazel* self, GeoCore.UGSchematicHierarchical.UGHiNode** _Parg, CppStandardLib._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the rank slot address; the vector argument is not retained.
    /// </summary>
    internal static unsafe CppStandardLib.LaneIris* InitRankIterator(CppStandardLib.LaneIris* self, GeoCore.UGSchematicHierarchical.UGHiRank** _Parg, CppStandardLib._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the connect-node slot address; the vector argument is not retained.
    /// </summary>
    internal static unsafe CppStandardLib.LaneFir* InitConnectNodeIterator(CppStandardLib.LaneFir* self, GeoCore.UGSchematicHierarchical.UGHiConnectNode** _Parg, CppStandardLib._Container_base0* _Pvector)
    {
        *((long*)self) = (long)_Parg;
        return self;
    }

    internal static unsafe CppStandardLib.EdgeAllocator2* CopyEdgeAllocator(CppStandardLib.EdgeAllocator2* self, CppStandardLib.EdgeAllocator2* result)
    {
        return result;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.EdgeAllocator2* ConstructEdgeAllocator(CppStandardLib.EdgeAllocator2* self, CppStandardLib.EdgeAllocator2* other)
    {
        return self;
    }

    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiEdge** AllocateEdgeArrayBuffer(CppStandardLib.EdgeAllocator2* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiEdge**)ptr;
    }

    /// <summary>
    /// Same 0x1fffffffffffffff bound, with self unused.
    /// </summary>
    internal static unsafe ulong EdgeBufferMaxSize(CppStandardLib.EdgeBufferHolder* self)
    {
        return 0x1fffffffffffffffUL;
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocatorBase* CopyConnectNodeAllocatorBase(CppStandardLib.ConnectNodeAllocatorBase* self, CppStandardLib.ConnectNodeAllocatorBase* result)
    {
        return result;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.ConnectNodeAllocatorBase* ConstructConnectNodeAllocatorBase(CppStandardLib.ConnectNodeAllocatorBase* self, CppStandardLib.ConnectNodeAllocatorBase* other)
    {
        return self;
    }

    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiConnectNode** AllocateConnectNodeArrayBuffer(CppStandardLib.ConnectNodeAllocatorBase* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiConnectNode**)ptr;
    }

    /// <summary>
    /// Passes null for both remaining arguments of aqjc and returns its result as is; what the
    /// handle refers to is decided entirely inside aqjc.
    /// </summary>
    internal static unsafe CppStandardLib.ConnectNodeStorage* GetEmptyNodeHandle(CppStandardLib.ConnectNodeList* self)
    {
        return aqjc(self, null, null);
    }

    /// <summary>
    /// Same fixed bound; self is not read.
    /// </summary>
    internal static unsafe ulong ConnectNodeStorageMaxSize(CppStandardLib.ConnectNodeStorageAllocator* self)
    {
        return 0x1fffffffffffffffUL;
    }

    /// <summary>
    /// The count is ignored; the single block at _Ptr goes to delete.
    /// </summary>
    internal static unsafe void ReleaseConnectNodeStorage(CppStandardLib.ConnectNodeIteratorBase* self, CppStandardLib.ConnectNodeStorage* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocator2* CopyConnectNodeAllocator2(CppStandardLib.ConnectNodeAllocator2* self, CppStandardLib.ConnectNodeAllocator2* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.ConnectNodeAllocator2* ConstructConnectNodeAllocator2(CppStandardLib.ConnectNodeAllocator2* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.ConnectNodeAllocator2* ConstructConnectNodeAllocator2(CppStandardLib.ConnectNodeAllocator2* self, CppStandardLib.ConnectNodeAllocator2* other)
    {
        return self;
    }

    internal static unsafe CppStandardLib.NodeAllocator4* CopyNodeAllocator(CppStandardLib.NodeAllocator4* self, CppStandardLib.NodeAllocator4* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeAllocator4* ConstructNodeAllocator(CppStandardLib.NodeAllocator4* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.NodeAllocator4* ConstructNodeAllocator(CppStandardLib.NodeAllocator4* self, CppStandardLib.NodeAllocator4* other)
    {
        return self;
    }

    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiNode** AllocateNodeArrayBuffer(CppStandardLib.NodeAllocator4* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiNode**)ptr;
    }

    /// <summary>
    /// Same fixed bound; self is not read.
    /// </summary>
    internal static unsafe ulong NodeStorageMaxSize(CppStandardLib.NodeStorageAllocator* self)
    {
        return 0x1fffffffffffffffUL;
    }

    /// <summary>
    /// Reads the list's first word as the address of a block of pointer slots and returns it.
    /// GetNodeListNext returns slot 1 and GetNodeListTail slot 2, so a block at 0x5000 gives
    /// 0x5000, 0x5008 and 0x5010.
    /// </summary>
    internal static unsafe CppStandardLib.NodeStorage** GetNodeListHead(CppStandardLib.NodeList* self)
    {
        return (CppStandardLib.NodeStorage**)(*((long*)self));
    }

    /// <summary>
    /// Slot 2 of the head block, 16 bytes past the stored address.
    /// </summary>
    internal static unsafe CppStandardLib.NodeStorage** GetNodeListTail(CppStandardLib.NodeList* self)
    {
        return (((CppStandardLib.NodeStorage**)(*((long*)self))) + 2L);
    }

    /// <summary>
    /// Slot 1 of the head block, 8 bytes past the stored address.
    /// </summary>
    internal static unsafe CppStandardLib.NodeStorage** GetNodeListNext(CppStandardLib.NodeList* self)
    {
        return (((CppStandardLib.NodeStorage**)(*((long*)self))) + 1L);
    }

    /// <summary>
    /// The count is ignored; _Ptr alone goes to delete.
    /// </summary>
    internal static unsafe void ReleaseNodeStorage(CppStandardLib.RankAllocator2* self, CppStandardLib.NodeStorage* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.NodeIteratorBase2* CopyNodeIteratorBase2(CppStandardLib.NodeIteratorBase2* self, CppStandardLib.NodeIteratorBase2* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeIteratorBase2* ConstructNodeIteratorBase2(CppStandardLib.NodeIteratorBase2* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.NodeIteratorBase2* ConstructNodeIteratorBase2(CppStandardLib.NodeIteratorBase2* self, CppStandardLib.NodeIteratorBase2* other)
    {
        return self;
    }

    /// <summary>
    /// Reinterprets the node as the address of its first word, as GetConnectNodeLink does for
    /// connect nodes.
    /// </summary>
    internal static unsafe CppStandardLib.NodeStorage** GetNodeStorageLink(CppStandardLib.NodeStorage* _Pnode)
    {
        return (CppStandardLib.NodeStorage**)_Pnode;
    }

    /// <summary>
    /// Same layout as the node list: the first word holds a block address, and the rank head, next
    /// and tail helpers return slots 0, 1 and 2 of that block.
    /// </summary>
    internal static unsafe CppStandardLib.RankStorage** GetRankListHead(CppStandardLib.RankList* self)
    {
        return (CppStandardLib.RankStorage**)(*((long*)self));
    }

    /// <summary>
    /// Slot 2, 16 bytes past the block address.
    /// </summary>
    internal static unsafe CppStandardLib.RankStorage** GetRankListTail(CppStandardLib.RankList* self)
    {
        return (((CppStandardLib.RankStorage**)(*((long*)self))) + 2L);
    }

    /// <summary>
    /// Slot 1, 8 bytes past the block address.
    /// </summary>
    internal static unsafe CppStandardLib.RankStorage** GetRankListNext(CppStandardLib.RankList* self)
    {
        return (((CppStandardLib.RankStorage**)(*((long*)self))) + 1L);
    }

    /// <summary>
    /// The count is ignored; _Ptr alone goes to delete.
    /// </summary>
    internal static unsafe void ReleaseRankStorage(CppStandardLib.NodeContainerAllocator* self, CppStandardLib.RankStorage* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.NodeAllocatorBase* CopyNodeAllocatorBase(CppStandardLib.NodeAllocatorBase* self, CppStandardLib.NodeAllocatorBase* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.NodeAllocatorBase* ConstructNodeAllocatorBase(CppStandardLib.NodeAllocatorBase* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.NodeAllocatorBase* ConstructNodeAllocatorBase(CppStandardLib.NodeAllocatorBase* self, CppStandardLib.NodeAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Gives the address of the rank node's first word for reading or rewriting its leading link.
    /// </summary>
    internal static unsafe CppStandardLib.RankStorage** GetRankStorageLink(CppStandardLib.RankStorage* _Pnode)
    {
        return (CppStandardLib.RankStorage**)_Pnode;
    }

    internal static unsafe CppStandardLib.RankAllocator* CopyRankAllocator(CppStandardLib.RankAllocator* self, CppStandardLib.RankAllocator* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.RankAllocator* ConstructRankAllocator(CppStandardLib.RankAllocator* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.RankAllocator* ConstructRankAllocator(CppStandardLib.RankAllocator* self, CppStandardLib.RankAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Rank allocation with the AllocateEdgeArray steps. For example, 5 requests 40 bytes, and 0
    /// returns null without calling avsc.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicHierarchical.UGHiRank** AllocateRankArrayBuffer(CppStandardLib.RankAllocator* self, ulong _Count)
    {
        void* ptr = null;
        if (_Count != 0UL)
        {
            if (_Count <= 0x1fffffffffffffffUL)
            {
                ptr = @new(_Count * 8UL);
            }
            if (ptr == null)
            {
                avsc();
                return null;
            }
        }

        return (GeoCore.UGSchematicHierarchical.UGHiRank**)ptr;
    }

    /// <summary>
    /// Same fixed bound; self is not read.
    /// </summary>
    internal static unsafe ulong RankStorageMaxSize(CppStandardLib.RankStorageAllocator* self)
    {
        return 0x1fffffffffffffffUL;
    }

    /// <summary>
    /// Edge list counterpart of GetNodeListHead; the next and tail helpers below return slots 1 and
    /// 2 of the same block.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeStorage** GetEdgeListHead(CppStandardLib.EdgeList* self)
    {
        return (CppStandardLib.EdgeStorage**)(*((long*)self));
    }

    /// <summary>
    /// Slot 2, 16 bytes past the block address.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeStorage** GetEdgeListTail(CppStandardLib.EdgeList* self)
    {
        return (((CppStandardLib.EdgeStorage**)(*((long*)self))) + 2L);
    }

    /// <summary>
    /// Slot 1, 8 bytes past the block address.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeStorage** GetEdgeListNext(CppStandardLib.EdgeList* self)
    {
        return (((CppStandardLib.EdgeStorage**)(*((long*)self))) + 1L);
    }

    /// <summary>
    /// The count is ignored; _Ptr alone goes to delete.
    /// </summary>
    internal static unsafe void ReleaseEdgeStorage(CppStandardLib.EntryContainerAllocatorB* self, CppStandardLib.EdgeStorage* _Ptr, ulong _Count)
    {
        delete((void*)_Ptr);
    }

    internal static unsafe CppStandardLib.RankAllocatorBase* CopyRankAllocatorBase(CppStandardLib.RankAllocatorBase* self, CppStandardLib.RankAllocatorBase* result)
    {
        return result;
    }

    internal static unsafe CppStandardLib.RankAllocatorBase* ConstructRankAllocatorBase(CppStandardLib.RankAllocatorBase* self)
    {
        return self;
    }

    [SpecialName]
    internal static unsafe CppStandardLib.RankAllocatorBase* ConstructRankAllocatorBase(CppStandardLib.RankAllocatorBase* self, CppStandardLib.RankAllocatorBase* other)
    {
        return self;
    }

    /// <summary>
    /// Gives the address of the edge node's first word, where its leading link is stored.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeStorage** GetEdgeStorageLink(CppStandardLib.EdgeStorage* _Pnode)
    {
        return (CppStandardLib.EdgeStorage**)_Pnode;
    }

    /// <summary>
    /// Zeroes the single word, giving a null iterator equal only to another zeroed one.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeIterator* ConstructEdgeIterator(CppStandardLib.EdgeIterator* self)
    {
        *((long*)self) = 0L;
        return self;
    }

    /// <summary>
    /// Stores the node address; the list argument is not kept.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeNodeIterator* InitEdgeNodeIterator(CppStandardLib.EdgeNodeIterator* self, CppStandardLib.ConnectNodeStorage* _Pnode, CppStandardLib.ConnectNodeListTag* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Same slot arithmetic as AdvanceEdgeIterator on the LaneGorse type: 0x3000 with _Off −1
    /// becomes 0x2FF8.
    /// </summary>
    internal static unsafe CppStandardLib.LaneGorse* AdvanceIterator(CppStandardLib.LaneGorse* self, long _Off)
    {
        *((long*)self) += _Off * 8L;
        return self;
    }

    internal static unsafe void CopyEdgeLane(CppStandardLib.LaneGorse* self, CppStandardLib.LaneGorse* other)
    {
    }

    /// <summary>
    /// Stores only the node address; _Plist is ignored.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeCursorResult* InitEdgeCursorResult(CppStandardLib.EdgeCursorResult* self, CppStandardLib.ConnectNodeStorage* _Pnode, CppStandardLib.ConnectNodeListTag* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Stores the node address and drops the list argument, so equality depends on the node alone.
    /// </summary>
    internal static unsafe CppStandardLib.NodeListIterator* InitNodeListIterator(CppStandardLib.NodeListIterator* self, CppStandardLib.NodeStorage* _Pnode, CppStandardLib.SixteenByteBlock07* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares only the leading words; the result is marshaled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeCursorEquals(CppStandardLib.Block8Record30* self, CppStandardLib.Block8Record30* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Negation of NodeCursorEquals over the same single word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeCursorNotEquals(CppStandardLib.Block8Record30* self, CppStandardLib.Block8Record30* _Right)
    {
        return !(*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Stores the rank node address; the list argument is not kept.
    /// </summary>
    internal static unsafe CppStandardLib.RankListIterator* InitRankListIterator(CppStandardLib.RankListIterator* self, CppStandardLib.RankStorage* _Pnode, CppStandardLib.NodeListTagB* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares only the leading words of the two records.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RankCursorEquals(CppStandardLib.Block8Record17* self, CppStandardLib.Block8Record17* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Negation of RankCursorEquals over the same word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RankCursorNotEquals(CppStandardLib.Block8Record17* self, CppStandardLib.Block8Record17* _Right)
    {
        return !(*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Stores the edge node address; the list argument is not kept.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeListIterator* InitEdgeListIterator(CppStandardLib.EdgeListIterator* self, CppStandardLib.EdgeStorage* _Pnode, CppStandardLib.NodeListTagC* _Plist)
    {
        *((long*)self) = (long)_Pnode;
        return self;
    }

    /// <summary>
    /// Compares only the leading words of the two records.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeRecordEquals(CppStandardLib.Block8Record16* self, CppStandardLib.Block8Record16* _Right)
    {
        return (*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Negation of EdgeRecordEquals over the same word.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeRecordNotEquals(CppStandardLib.Block8Record16* self, CppStandardLib.Block8Record16* _Right)
    {
        return !(*((long*)self) == *((long*)_Right));
    }

    /// <summary>
    /// Allocator-level limit, the same 0x1fffffffffffffff bound that AllocateEdgeArrayBuffer checks
    /// before multiplying by 8; _Al is not read.
    /// </summary>
    internal static unsafe ulong EdgeAllocatorMaxSize(CppStandardLib.EdgeAllocator2* _Al)
    {
        return 0x1fffffffffffffffUL;
    }

    /// <summary>
    /// Same bound for connect-node allocation, matching the check in
    /// AllocateConnectNodeArrayBuffer; _Al is not read.
    /// </summary>
    internal static unsafe ulong ConnectNodeAllocatorMaxSize(CppStandardLib.ConnectNodeAllocatorBase* _Al)
    {
        return 0x1fffffffffffffffUL;
    }
}
