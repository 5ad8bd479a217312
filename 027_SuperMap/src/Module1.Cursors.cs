/*
 * Lets managed code walk native arrays through cursor blocks whose first 8 bytes hold a raw 64-bit
 * address. For each element kind there is a Read method, an Advance method, and often a
 * comparison. Read reinterprets the stored address as a typed pointer without touching the
 * element. Advance adds a fixed byte stride to that address in place and returns the same block.
 * The comparison checks two stored addresses. The methods share no state beyond the block passed
 * in, and every one looks only at its first 8 bytes, so the block's declared type serves only to
 * keep cursors for different element kinds apart.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Loads the first 8 bytes of the block as a long and turns that value straight into the
    /// address of the current element. Nothing at the address is read, so a null or
    /// one-past-the-end address comes back unchanged, and the caller must check it before
    /// dereferencing.
    /// </summary>
    internal static unsafe UGC.UGTopoDTPricision* ReadTopoDTPricision(NativeLayout.Pad8Block035* r)
    {
        // The cast through long fixes the stored address at 64 bits, regardless of the block's
        // declared layout.
        return (UGC.UGTopoDTPricision*)(*(long*)r);
    }

    /// <summary>
    /// Moves the cursor forward one element by adding 16 to the stored address in place, with no
    /// bounds check. For example, a stored address of 4096 becomes 4112, and a second call gives
    /// 4128.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block035* AdvanceTopoDTPricisionCursor(NativeLayout.Pad8Block035* r)
    {
        *(long*)r += 16L;
        // Returning the argument itself, not a copy, lets a call to Read be chained onto the
        // advanced cursor, and anyone else holding this block sees the new position too.
        return r;
    }

    /// <summary>
    /// Returns true when the two cursors hold different addresses and false when they hold the same
    /// one. A loop that advances r toward _Right and tests this stops at equal addresses. The U1
    /// attribute marshals the result as a single byte for native callers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TopoDTPricisionCursorEquals(NativeLayout.Pad8Block035* r, NativeLayout.Pad8Block035* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current element's address typed as a topology rule, using the same raw
    /// reinterpretation as ReadTopoDTPricision.
    /// </summary>
    internal static unsafe UGC.UGTopoRule* ReadTopoRule(NativeLayout.Pad8Block036* r)
    {
        return (UGC.UGTopoRule*)(*(long*)r);
    }

    /// <summary>
    /// Steps 32 bytes per element. Three calls starting from 4096 leave 4192 in the block.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block036* AdvanceTopoRuleCursor(NativeLayout.Pad8Block036* r)
    {
        *(long*)r += 32L;
        return r;
    }

    /// <summary>
    /// Returns true while the two stored addresses differ, like the other ...CursorEquals methods
    /// that precede the RawCursorEquals group.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TopoRuleCursorEquals(NativeLayout.Pad8Block036* r, NativeLayout.Pad8Block036* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// The elements here are pointers themselves, so the result points at a slot that holds a
    /// dataset pointer. Reaching the dataset takes a second dereference, and the slot's content may
    /// be null even when the cursor is valid.
    /// </summary>
    internal static unsafe OGDC.OgdcDatasetVector** ReadDatasetVectorSlot(NativeLayout.Block8Bytes09* r)
    {
        return (OGDC.OgdcDatasetVector**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes, the width of one 64-bit pointer slot. Ten calls from 4096 end at 4176.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes09* AdvanceDatasetVectorCursor(NativeLayout.Block8Bytes09* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DatasetVectorCursorEquals(NativeLayout.Block8Bytes09* r, NativeLayout.Block8Bytes09* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current relation rule's address, stored inline in the walked array rather than
    /// behind a pointer.
    /// </summary>
    internal static unsafe UGC.UGRelRule* ReadRelRule(NativeLayout.Pad8Block029* r)
    {
        return (UGC.UGRelRule*)(*(long*)r);
    }

    /// <summary>
    /// Steps 36 bytes per element, so the stored address goes 4096, 4132, 4168 on successive calls.
    /// This stride is not a multiple of 8, so positions alternate between 8-byte and 4-byte
    /// boundaries from an 8-aligned start.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block029* AdvanceRelRuleCursor(NativeLayout.Pad8Block029* r)
    {
        *(long*)r += 36L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RelRuleCursorEquals(NativeLayout.Pad8Block029* r, NativeLayout.Pad8Block029* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks an array of pointers, so the result is the address of a slot that holds the object
    /// pointer, not the object.
    /// </summary>
    internal static unsafe UGC.UGDDRMasterBase** ReadDDRMasterBaseSlot(NativeLayout.Block8Bytes28* r)
    {
        return (UGC.UGDDRMasterBase**)(*(long*)r);
    }

    /// <summary>
    /// Steps one 8-byte pointer slot at a time.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes28* AdvanceDDRMasterBaseCursor(NativeLayout.Block8Bytes28* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DDRMasterBaseCursorEquals(NativeLayout.Block8Bytes28* r, NativeLayout.Block8Bytes28* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Returns the stored address typed as AogObj. The matching Advance steps 8 bytes, so the
    /// walked elements sit 8 bytes apart.
    /// </summary>
    internal static unsafe NativeLayout.AogObj* ReadOpaquePointer(NativeLayout.Pad8Block064* r)
    {
        return (NativeLayout.AogObj*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block064* AdvanceOpaquePointerCursor(NativeLayout.Pad8Block064* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OpaquePointerCursorEquals(NativeLayout.Pad8Block064* r, NativeLayout.Pad8Block064* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Yields a pointer to a pointer slot. Dereference once for the texture data pointer and again
    /// for the data.
    /// </summary>
    internal static unsafe UGC.UGTextureData** ReadTextureDataSlot(NativeLayout.Pad8Block032* r)
    {
        return (UGC.UGTextureData**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes, one pointer slot per call.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block032* AdvanceTextureDataCursor(NativeLayout.Pad8Block032* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextureDataCursorEquals(NativeLayout.Pad8Block032* r, NativeLayout.Pad8Block032* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Returns the address of the current 16-bit unsigned value. The value itself is not read.
    /// </summary>
    internal static unsafe ushort* ReadUShortPointer(NativeLayout.Pad8Block069* r)
    {
        return (ushort*)(*(long*)r);
    }

    /// <summary>
    /// Steps 2 bytes, one ushort. Walking 10 values from 4096 leaves 4116 in the block.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block069* AdvanceUShortCursor(NativeLayout.Pad8Block069* r)
    {
        *(long*)r += 2L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool UShortCursorEquals(NativeLayout.Pad8Block069* r, NativeLayout.Pad8Block069* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks pointer slots. Each result must be dereferenced once more to reach an index package.
    /// </summary>
    internal static unsafe UGC.UGIndexPackage** ReadIndexPackageSlot(NativeLayout.Pad8Block014* r)
    {
        return (UGC.UGIndexPackage**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block014* AdvanceIndexPackageCursor(NativeLayout.Pad8Block014* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IndexPackageCursorEquals(NativeLayout.Pad8Block014* r, NativeLayout.Pad8Block014* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current selection record's address. The records are laid out inline at an 80-byte
    /// stride.
    /// </summary>
    internal static unsafe UGC.UGSelectionInfo* ReadSelectionInfo(NativeLayout.Pad8Block031* r)
    {
        return (UGC.UGSelectionInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 80 to the stored address, so the element at index 5 after a start of 4096 is reached at
    /// 4496.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block031* AdvanceSelectionInfoCursor(NativeLayout.Pad8Block031* r)
    {
        *(long*)r += 80L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SelectionInfoCursorEquals(NativeLayout.Pad8Block031* r, NativeLayout.Pad8Block031* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Unlike ReadAnimationKey, this cursor walks an array of key pointers. It steps 8 bytes and
    /// yields a pointer to a pointer.
    /// </summary>
    internal static unsafe UGC.UGAnimationKey** ReadAnimationKeySlot(NativeLayout.Block8Bytes22* r)
    {
        return (UGC.UGAnimationKey**)(*(long*)r);
    }

    /// <summary>
    /// Steps one 8-byte slot. This stride must not be confused with the 120-byte stride of the
    /// inline-key cursor.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes22* AdvanceAnimationKeySlotCursor(NativeLayout.Block8Bytes22* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnimationKeySlotCursorEquals(NativeLayout.Block8Bytes22* r, NativeLayout.Block8Bytes22* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks keys stored inline, not through pointers, so its Advance steps a full 120-byte record
    /// per call.
    /// </summary>
    internal static unsafe UGC.UGAnimationKey* ReadAnimationKey(NativeLayout.Block8Bytes23* r)
    {
        return (UGC.UGAnimationKey*)(*(long*)r);
    }

    /// <summary>
    /// Adds 120 per key. Starting from 4096, the third key after the first is at 4456.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes23* AdvanceAnimationKeyCursor(NativeLayout.Block8Bytes23* r)
    {
        *(long*)r += 120L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AnimationKeyCursorEquals(NativeLayout.Block8Bytes23* r, NativeLayout.Block8Bytes23* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Yields the address of a slot that holds a listener pointer. The slot may hold null even when
    /// the cursor address is valid.
    /// </summary>
    internal static unsafe UGC.UGNodeAnimationListener** ReadNodeAnimationListenerSlot(NativeLayout.Pad8Block022* r)
    {
        return (UGC.UGNodeAnimationListener**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes, one pointer slot.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block022* AdvanceNodeAnimationListenerCursor(NativeLayout.Pad8Block022* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeAnimationListenerCursorEquals(NativeLayout.Pad8Block022* r, NativeLayout.Pad8Block022* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks an array of node pointers. The result needs one more dereference to reach a node.
    /// </summary>
    internal static unsafe UGC.UGNode** ReadNodeSlot(NativeLayout.Pad8Block021* r)
    {
        return (UGC.UGNode**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per slot.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block021* AdvanceNodeCursor(NativeLayout.Pad8Block021* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeCursorEquals(NativeLayout.Pad8Block021* r, NativeLayout.Pad8Block021* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks an array of mesh pointers. Dereference the result once for the mesh pointer.
    /// </summary>
    internal static unsafe UGC.UGMesh** ReadMeshSlot(NativeLayout.Pad8Block017* r)
    {
        return (UGC.UGMesh**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per slot.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block017* AdvanceMeshCursor(NativeLayout.Pad8Block017* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MeshCursorEquals(NativeLayout.Pad8Block017* r, NativeLayout.Pad8Block017* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the address of the current element record. The records are stored inline at 296 bytes
    /// each.
    /// </summary>
    internal static unsafe UGC.UGElemInfo* ReadElemInfo(NativeLayout.Pad8Block004* r)
    {
        return (UGC.UGElemInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 296 per element, so a cursor at 4096 moves to 4392, then to 4688.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block004* AdvanceElemInfoCursor(NativeLayout.Pad8Block004* r)
    {
        *(long*)r += 296L;
        return r;
    }

    /// <summary>
    /// Gives the current node record's address, inline at a 96-byte stride.
    /// </summary>
    internal static unsafe UGC.tagNodeInfo* ReadNodeInfo(NativeLayout.Pad8Block047* r)
    {
        return (UGC.tagNodeInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 96 per record. Four calls from 4096 give 4480.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block047* AdvanceNodeInfoCursor(NativeLayout.Pad8Block047* r)
    {
        *(long*)r += 96L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeInfoCursorEquals(NativeLayout.Pad8Block047* r, NativeLayout.Pad8Block047* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current prohibit record's address. The records are inline at a 12-byte stride.
    /// </summary>
    internal static unsafe UGC.tagProhibit* ReadProhibit(NativeLayout.Pad8Block048* r)
    {
        return (UGC.tagProhibit*)(*(long*)r);
    }

    /// <summary>
    /// Adds 12 per record, so positions run 4096, 4108, 4120. Like the 36-byte stride, this one is
    /// not a multiple of 8.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block048* AdvanceProhibitCursor(NativeLayout.Pad8Block048* r)
    {
        *(long*)r += 12L;
        return r;
    }

    /// <summary>
    /// The elements are inline records 8 bytes apart, not pointer slots, even though the stride
    /// equals a pointer's width.
    /// </summary>
    internal static unsafe UGC.tagIndex* ReadIndex(NativeLayout.Pad8Block045* r)
    {
        return (UGC.tagIndex*)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per index record.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block045* AdvanceIndexCursor(NativeLayout.Pad8Block045* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IndexCursorEquals(NativeLayout.Pad8Block045* r, NativeLayout.Pad8Block045* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current via record's address, inline at 32 bytes each.
    /// </summary>
    internal static unsafe UGC.tagViaInfo* ReadViaInfo(NativeLayout.Pad8Block058* r)
    {
        return (UGC.tagViaInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per record.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block058* AdvanceViaInfoCursor(NativeLayout.Pad8Block058* r)
    {
        *(long*)r += 32L;
        return r;
    }

    /// <summary>
    /// Gives the current stop record's address, inline at 64 bytes each.
    /// </summary>
    internal static unsafe UGC.tagStopInfo* ReadStopInfo(NativeLayout.Pad8Block050* r)
    {
        return (UGC.tagStopInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 64 per record. The tenth record after 4096 starts at 4736.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block050* AdvanceStopInfoCursor(NativeLayout.Pad8Block050* r)
    {
        *(long*)r += 64L;
        return r;
    }

    /// <summary>
    /// Walks pointer slots. The result points at a slot that holds a line pointer.
    /// </summary>
    internal static unsafe UGC.UGGeoLine3D** ReadGeoLine3DSlot(NativeLayout.Pad8Block009* r)
    {
        return (UGC.UGGeoLine3D**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per slot.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block009* AdvanceGeoLine3DCursor(NativeLayout.Pad8Block009* r)
    {
        *(long*)r += 8L;
        return r;
    }

    /// <summary>
    /// Gives the current relation record's address, inline at 72 bytes each.
    /// </summary>
    internal static unsafe UGC.tagUGRelationInfo* ReadRelationInfo(NativeLayout.Pad8Block055* r)
    {
        return (UGC.tagUGRelationInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 72 per record, so 4096 becomes 4168.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block055* AdvanceRelationInfoCursor(NativeLayout.Pad8Block055* r)
    {
        *(long*)r += 72L;
        return r;
    }

    /// <summary>
    /// Gives the current routing record's address. The records are inline and large, at 232 bytes.
    /// </summary>
    internal static unsafe UGC.UGBusRouting* ReadBusRouting(NativeLayout.Block8Bytes26* r)
    {
        return (UGC.UGBusRouting*)(*(long*)r);
    }

    /// <summary>
    /// Adds 232 per record. Two calls from 4096 give 4560.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes26* AdvanceBusRoutingCursor(NativeLayout.Block8Bytes26* r)
    {
        *(long*)r += 232L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BusRoutingCursorEquals(NativeLayout.Block8Bytes26* r, NativeLayout.Block8Bytes26* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks an array of vehicle-record pointers. Dereference the result once more to reach the
    /// record.
    /// </summary>
    internal static unsafe UGC.tagUGVehicleInfo** ReadVehicleInfoSlot(NativeLayout.Pad8Block056* r)
    {
        return (UGC.tagUGVehicleInfo**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block056* AdvanceVehicleInfoCursor(NativeLayout.Pad8Block056* r)
    {
        *(long*)r += 8L;
        return r;
    }

    /// <summary>
    /// Walks an array of demand-record pointers, giving a slot address.
    /// </summary>
    internal static unsafe UGC.tagUGDemandInfo** ReadDemandInfoSlot(NativeLayout.Pad8Block053* r)
    {
        return (UGC.tagUGDemandInfo**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block053* AdvanceDemandInfoCursor(NativeLayout.Pad8Block053* r)
    {
        *(long*)r += 8L;
        return r;
    }

    /// <summary>
    /// Walks an array of center-record pointers, giving a slot address.
    /// </summary>
    internal static unsafe UGC.tagUGCenterInfo** ReadCenterInfoSlot(NativeLayout.Pad8Block051* r)
    {
        return (UGC.tagUGCenterInfo**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per slot, like the other pointer-slot cursors.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block051* AdvanceCenterInfoCursor(NativeLayout.Pad8Block051* r)
    {
        *(long*)r += 8L;
        return r;
    }

    /// <summary>
    /// Gives the current line record's address, inline at 160 bytes each.
    /// </summary>
    internal static unsafe UGC.UGGeoLineM* ReadGeoLineM(NativeLayout.Pad8Block010* r)
    {
        return (UGC.UGGeoLineM*)(*(long*)r);
    }

    /// <summary>
    /// Adds 160 per record.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block010* AdvanceGeoLineMCursor(NativeLayout.Pad8Block010* r)
    {
        *(long*)r += 160L;
        return r;
    }

    /// <summary>
    /// Gives the current region record's address, inline at 176 bytes each.
    /// </summary>
    internal static unsafe UGC.UGGeoRegion* ReadGeoRegion(NativeLayout.Pad8Block011* r)
    {
        return (UGC.UGGeoRegion*)(*(long*)r);
    }

    /// <summary>
    /// Adds 176 per record, so 4096 becomes 4272.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block011* AdvanceGeoRegionCursor(NativeLayout.Pad8Block011* r)
    {
        *(long*)r += 176L;
        return r;
    }

    /// <summary>
    /// Gives the current guide record's address, inline at 40 bytes each.
    /// </summary>
    internal static unsafe UGC.UGPathGuide* ReadPathGuide(NativeLayout.Pad8Block026* r)
    {
        return (UGC.UGPathGuide*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block026* AdvancePathGuideCursor(NativeLayout.Pad8Block026* r)
    {
        *(long*)r += 40L;
        return r;
    }

    /// <summary>
    /// Gives the current demand result record's address, inline at 24 bytes each.
    /// </summary>
    internal static unsafe UGC.tagDemandResInfo* ReadDemandResInfo(NativeLayout.Pad8Block044* r)
    {
        return (UGC.tagDemandResInfo*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block044* AdvanceDemandResInfoCursor(NativeLayout.Pad8Block044* r)
    {
        *(long*)r += 24L;
        return r;
    }

    /// <summary>
    /// Gives the current center result record's address, inline at 56 bytes each.
    /// </summary>
    internal static unsafe UGC.tagRetCenterInfo* ReadRetCenterInfo(NativeLayout.Pad8Block049* r)
    {
        return (UGC.tagRetCenterInfo*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block049* AdvanceRetCenterInfoCursor(NativeLayout.Pad8Block049* r)
    {
        *(long*)r += 56L;
        return r;
    }

    /// <summary>
    /// The five cursors A through E each use their own block type and element type but share a
    /// 32-byte inline stride. A cursor from one group must not be passed to another group's
    /// methods, because the block types keep them apart.
    /// </summary>
    internal static unsafe OGDC.CyObj* ReadOgdcSlotA(NativeLayout.Block8Bytes07* r)
    {
        return (OGDC.CyObj*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per element.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes07* AdvanceOgdcSlotACursor(NativeLayout.Block8Bytes07* r)
    {
        *(long*)r += 32L;
        return r;
    }

    internal static unsafe OGDC.OgdcRecordB* ReadOgdcSlotB(NativeLayout.Block8Bytes02* r)
    {
        return (OGDC.OgdcRecordB*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per element, the same stride as the A cursor.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes02* AdvanceOgdcSlotBCursor(NativeLayout.Block8Bytes02* r)
    {
        *(long*)r += 32L;
        return r;
    }

    internal static unsafe OGDC.OgdcRecordC* ReadOgdcSlotC(NativeLayout.Block8Bytes03* r)
    {
        return (OGDC.OgdcRecordC*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per element.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes03* AdvanceOgdcSlotCCursor(NativeLayout.Block8Bytes03* r)
    {
        *(long*)r += 32L;
        return r;
    }

    internal static unsafe OGDC.OgdcRecordD* ReadOgdcSlotD(NativeLayout.Block8Bytes06* r)
    {
        return (OGDC.OgdcRecordD*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per element.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes06* AdvanceOgdcSlotDCursor(NativeLayout.Block8Bytes06* r)
    {
        *(long*)r += 32L;
        return r;
    }

    internal static unsafe OGDC.OgdcRecordE* ReadOgdcSlotE(NativeLayout.Block8Bytes05* r)
    {
        return (OGDC.OgdcRecordE*)(*(long*)r);
    }

    /// <summary>
    /// Adds 32 per element.
    /// </summary>
    internal static unsafe NativeLayout.Block8Bytes05* AdvanceOgdcSlotECursor(NativeLayout.Block8Bytes05* r)
    {
        *(long*)r += 32L;
        return r;
    }

    /// <summary>
    /// Gives the current routing problem record's address, inline at 40 bytes each.
    /// </summary>
    internal static unsafe UGC.tagVRPInfo* ReadVRPInfo(NativeLayout.Pad8Block057* r)
    {
        return (UGC.tagVRPInfo*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block057* AdvanceVRPInfoCursor(NativeLayout.Pad8Block057* r)
    {
        *(long*)r += 40L;
        return r;
    }

    /// <summary>
    /// Gives the current group record's address, inline at 88 bytes each.
    /// </summary>
    internal static unsafe UGC.tagUGGroupInfo* ReadGroupInfo(NativeLayout.Pad8Block054* r)
    {
        return (UGC.tagUGGroupInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 88 per record. Three calls from 4096 give 4360.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block054* AdvanceGroupInfoCursor(NativeLayout.Pad8Block054* r)
    {
        *(long*)r += 88L;
        return r;
    }

    /// <summary>
    /// Gives the current section's address, inline at 48 bytes each.
    /// </summary>
    internal static unsafe UGC.UGSection* ReadSection(NativeLayout.Pad8Block030* r)
    {
        return (UGC.UGSection*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block030* AdvanceSectionCursor(NativeLayout.Pad8Block030* r)
    {
        *(long*)r += 48L;
        return r;
    }

    /// <summary>
    /// Returns true while the two stored addresses differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SectionCursorEquals(NativeLayout.Pad8Block030* r, NativeLayout.Pad8Block030* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks pointer slots. Dereference the result once to reach a path node pointer.
    /// </summary>
    internal static unsafe UGC.UGPathNode** ReadPathNodeSlot(NativeLayout.Pad8Block027* r)
    {
        return (UGC.UGPathNode**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block027* AdvancePathNodeSlotCursor(NativeLayout.Pad8Block027* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PathNodeSlotCursorEquals(NativeLayout.Pad8Block027* r, NativeLayout.Pad8Block027* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks pointer slots. Dereference the result once to reach a turn node pointer.
    /// </summary>
    internal static unsafe UGC.UGTurnNode** ReadTurnNodeSlot(NativeLayout.Pad8Block038* r)
    {
        return (UGC.UGTurnNode**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block038* AdvanceTurnNodeSlotCursor(NativeLayout.Pad8Block038* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TurnNodeSlotCursorEquals(NativeLayout.Pad8Block038* r, NativeLayout.Pad8Block038* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Returns the address of the current signed 16-bit value.
    /// </summary>
    internal static unsafe short* ReadShortPointer(NativeLayout.Pad8Block063* r)
    {
        return (short*)(*(long*)r);
    }

    /// <summary>
    /// Steps 2 bytes, one short.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block063* AdvanceShortCursor(NativeLayout.Pad8Block063* r)
    {
        *(long*)r += 2L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShortCursorEquals(NativeLayout.Pad8Block063* r, NativeLayout.Pad8Block063* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// A C# char is one 16-bit UTF-16 code unit, so this cursor moves one code unit at a time. That
    /// is not always one whole character.
    /// </summary>
    internal static unsafe char* ReadCharPointer(NativeLayout.Pad8Block070* r)
    {
        return (char*)(*(long*)r);
    }

    /// <summary>
    /// Steps 2 bytes. Five code units from 4096 end at 4106.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block070* AdvanceCharCursor(NativeLayout.Pad8Block070* r)
    {
        *(long*)r += 2L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CharCursorEquals(NativeLayout.Pad8Block070* r, NativeLayout.Pad8Block070* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current center node record's address, inline at 24 bytes each.
    /// </summary>
    internal static unsafe UGC.tagCenterNode* ReadCenterNode(NativeLayout.Pad8Block043* r)
    {
        return (UGC.tagCenterNode*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block043* AdvanceCenterNodeCursor(NativeLayout.Pad8Block043* r)
    {
        *(long*)r += 24L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CenterNodeCursorEquals(NativeLayout.Pad8Block043* r, NativeLayout.Pad8Block043* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current barrier node record's address, inline at 16 bytes each.
    /// </summary>
    internal static unsafe UGC.tagBarrierNode* ReadBarrierNode(NativeLayout.Pad8Block042* r)
    {
        return (UGC.tagBarrierNode*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block042* AdvanceBarrierNodeCursor(NativeLayout.Pad8Block042* r)
    {
        *(long*)r += 16L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BarrierNodeCursorEquals(NativeLayout.Pad8Block042* r, NativeLayout.Pad8Block042* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current barrier arc record's address. These records share the 16-byte stride of
    /// the barrier node cursor but use a separate block type.
    /// </summary>
    internal static unsafe UGC.tagBarrierArc* ReadBarrierArc(NativeLayout.Pad8Block041* r)
    {
        return (UGC.tagBarrierArc*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block041* AdvanceBarrierArcCursor(NativeLayout.Pad8Block041* r)
    {
        *(long*)r += 16L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BarrierArcCursorEquals(NativeLayout.Pad8Block041* r, NativeLayout.Pad8Block041* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Each element is a pointer to doubles rather than a double, which is why the stride is 8
    /// bytes and the result is a double**.
    /// </summary>
    internal static unsafe double** ReadDoublePointerSlot(NativeLayout.Pad8Block060* r)
    {
        return (double**)(*(long*)r);
    }

    /// <summary>
    /// Steps 8 bytes per pointer slot.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block060* AdvanceDoublePointerCursor(NativeLayout.Pad8Block060* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DoublePointerCursorEquals(NativeLayout.Pad8Block060* r, NativeLayout.Pad8Block060* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current cost-field record's address, inline at 192 bytes each.
    /// </summary>
    internal static unsafe UGC.tagUGCostFields* ReadCostFields(NativeLayout.Pad8Block052* r)
    {
        return (UGC.tagUGCostFields*)(*(long*)r);
    }

    /// <summary>
    /// Adds 192 per record, so 4096 becomes 4288.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block052* AdvanceCostFieldsCursor(NativeLayout.Pad8Block052* r)
    {
        *(long*)r += 192L;
        return r;
    }

    /// <summary>
    /// Walks pointer slots, unlike the inline A through E cursors. It yields a pointer to a
    /// pointer.
    /// </summary>
    internal static unsafe OGDC.OgdcAewObj** ReadOgdcSlotF(NativeLayout.Block8Bytes04* r)
    {
        return (OGDC.OgdcAewObj**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Block8Bytes04* AdvanceOgdcSlotFCursor(NativeLayout.Block8Bytes04* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OgdcSlotFCursorEquals(NativeLayout.Block8Bytes04* r, NativeLayout.Block8Bytes04* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current arc record's address, inline at 12 bytes each.
    /// </summary>
    internal static unsafe UGC.tagArcInfo* ReadArcInfo(NativeLayout.Pad8Block040* r)
    {
        return (UGC.tagArcInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 12 per record.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block040* AdvanceArcInfoCursor(NativeLayout.Pad8Block040* r)
    {
        *(long*)r += 12L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ArcInfoCursorEquals(NativeLayout.Pad8Block040* r, NativeLayout.Pad8Block040* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current record's address, inline at 16 bytes each.
    /// </summary>
    internal static unsafe UGC.tagNetworkMemory* ReadNetworkMemory(NativeLayout.Pad8Block046* r)
    {
        return (UGC.tagNetworkMemory*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block046* AdvanceNetworkMemoryCursor(NativeLayout.Pad8Block046* r)
    {
        *(long*)r += 16L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NetworkMemoryCursorEquals(NativeLayout.Pad8Block046* r, NativeLayout.Pad8Block046* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// The points are inline 8 bytes apart, so this is not a pointer-slot walk, even though the
    /// stride matches a pointer's width.
    /// </summary>
    internal static unsafe OGDC.OgdcPoint* ReadOgdcPoint(NativeLayout.Block8Bytes16* r)
    {
        return (OGDC.OgdcPoint*)(*(long*)r);
    }

    internal static unsafe NativeLayout.Block8Bytes16* AdvanceOgdcPointCursor(NativeLayout.Block8Bytes16* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OgdcPointCursorEquals(NativeLayout.Block8Bytes16* r, NativeLayout.Block8Bytes16* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Walks pointer slots. Dereference the result once to reach a turn cost pointer.
    /// </summary>
    internal static unsafe UGC.UGTurnCost** ReadTurnCostSlot(NativeLayout.Pad8Block037* r)
    {
        return (UGC.UGTurnCost**)(*(long*)r);
    }

    internal static unsafe NativeLayout.Pad8Block037* AdvanceTurnCostSlotCursor(NativeLayout.Pad8Block037* r)
    {
        *(long*)r += 8L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TurnCostSlotCursorEquals(NativeLayout.Pad8Block037* r, NativeLayout.Pad8Block037* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Gives the current error record's address, inline at 208 bytes each.
    /// </summary>
    internal static unsafe UGC.UGErrorObj.ErrorInfo* ReadErrorInfo(NativeLayout.Pad8Block005* r)
    {
        return (UGC.UGErrorObj.ErrorInfo*)(*(long*)r);
    }

    /// <summary>
    /// Adds 208 per record. Two calls from 4096 give 4512.
    /// </summary>
    internal static unsafe NativeLayout.Pad8Block005* AdvanceErrorInfoCursor(NativeLayout.Pad8Block005* r)
    {
        *(long*)r += 208L;
        return r;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ErrorInfoCursorEquals(NativeLayout.Pad8Block005* r, NativeLayout.Pad8Block005* _Right)
    {
        return *(long*)r != *(long*)_Right;
    }

    /// <summary>
    /// Unlike the ...CursorEquals methods above, every RawCursorEquals method returns true only
    /// when both blocks hold the same address. For any pair of cursors, it gives the opposite
    /// answer to them.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals01(NativeLayout.Pad8Block023* r, NativeLayout.Pad8Block023* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals02(NativeLayout.Pad8Block003* r, NativeLayout.Pad8Block003* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals03(NativeLayout.Block8Bytes30* r, NativeLayout.Block8Bytes30* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals04(NativeLayout.Pad8Block034* r, NativeLayout.Pad8Block034* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals05(NativeLayout.Pad8Block059* r, NativeLayout.Pad8Block059* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals06(NativeLayout.Pad8Block012* r, NativeLayout.Pad8Block012* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals07(NativeLayout.Pad8Block006* r, NativeLayout.Pad8Block006* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals08(NativeLayout.Pad8Block019* r, NativeLayout.Pad8Block019* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals09(NativeLayout.Block8Bytes25* r, NativeLayout.Block8Bytes25* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals10(NativeLayout.Block8Bytes19* r, NativeLayout.Block8Bytes19* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals11(NativeLayout.Block8Bytes01* r, NativeLayout.Block8Bytes01* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals12(NativeLayout.Pad8Block015* r, NativeLayout.Pad8Block015* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals13(NativeLayout.Block8Bytes27* r, NativeLayout.Block8Bytes27* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals14(NativeLayout.Pad8Block001* r, NativeLayout.Pad8Block001* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals15(NativeLayout.Pad8Block016* r, NativeLayout.Pad8Block016* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals16(NativeLayout.Pad8Block002* r, NativeLayout.Pad8Block002* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals17(NativeLayout.Block8Bytes29* r, NativeLayout.Block8Bytes29* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals18(NativeLayout.Pad8Block028* r, NativeLayout.Pad8Block028* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals19(NativeLayout.Pad8Block039* r, NativeLayout.Pad8Block039* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals20(NativeLayout.Block8Bytes08* r, NativeLayout.Block8Bytes08* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals21(NativeLayout.Block8Bytes24* r, NativeLayout.Block8Bytes24* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals22(NativeLayout.Pad8Block025* r, NativeLayout.Pad8Block025* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals23(NativeLayout.Block8Bytes18* r, NativeLayout.Block8Bytes18* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals24(NativeLayout.Pad8Block013* r, NativeLayout.Pad8Block013* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals25(NativeLayout.Pad8Block024* r, NativeLayout.Pad8Block024* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals26(NativeLayout.Block8Bytes21* r, NativeLayout.Block8Bytes21* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }

    /// <summary>
    /// Uses the same block type as the topology-precision cursor. For any pair of cursors it
    /// returns the opposite of TopoDTPricisionCursorEquals, so the two can be used together as an
    /// end test and a continue test.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RawCursorEquals27(NativeLayout.Pad8Block035* r, NativeLayout.Pad8Block035* _Right)
    {
        return *(long*)r == *(long*)_Right;
    }
}
