/*
 * Module1 gives typed views and a few small operations over caller-owned native container blocks.
 * Most element types (data sources, datasets, features, geometries, field definitions, plain
 * numbers and others) get the same set of members: an allocator "copy" that returns its first
 * argument, As/ViewAs casts that retype a storage slot's address as a pointer to element pointers,
 * casts that retype the same address as that type's allocator, and Release/Destroy members with
 * empty bodies. Other members copy-assign container bases behind a same-address check, pass a
 * handle and its leading 8 bytes to a release helper, store a container's address into an iterator
 * block, or copy an iterator's first 8 bytes. None of these methods keeps state of its own. The
 * casts accept any pointer, null included, but the members that read or write through r need it to
 * point at a live block with the expected layout.
 */
using NativeLayouts;
using NativeLayouts.PrimaryDetail;
using NativeLayouts.QueueDetail;
using NativeLayouts.SetDetail;
using OGDC;
using UGC;

internal partial class Module1
{
    /// <summary>
    /// Returns the slot's own address typed as UGDataSource*** and reads no memory; dereferencing
    /// the result once reads the slot's first 8 bytes as a UGDataSource**. A null r comes back as
    /// null.
    /// </summary>
    internal static unsafe UGDataSource*** AsDataSourceHandle(NativeBlock24Slot68* r)
    {
        return (UGDataSource***)r;
    }

    /// <summary>
    /// Returns exactly what AsDataSourceHandle returns for the same r. Nothing in the body limits
    /// what a caller may do through the result.
    /// </summary>
    internal static unsafe UGDataSource*** ViewAsDataSourceHandle(NativeBlock24Slot68* r)
    {
        return (UGDataSource***)r;
    }

    /// <summary>
    /// Retypes the same slot address as a DataSourceAllocator*, so this allocator view and the
    /// element view from AsDataSourceHandle begin at the same byte and overlap.
    /// </summary>
    internal static unsafe DataSourceAllocator* DataSourceHandleToAllocator(NativeBlock24Slot68* r)
    {
        return (DataSourceAllocator*)r;
    }

    /// <summary>
    /// Same result as DataSourceHandleToAllocator for the same r.
    /// </summary>
    internal static unsafe DataSourceAllocator* ViewDataSourceHandleAsAllocator(NativeBlock24Slot68* r)
    {
        return (DataSourceAllocator*)r;
    }

    /// <summary>
    /// The body is empty, so neither the slot nor _Al changes when this is called.
    /// </summary>
    internal static unsafe void ReleaseDataSourceHandle(NativeBlock24Slot68* r, DataSourceAllocator* _Al)
    {
    }

    /// <summary>
    /// Also empty; calling it before or after ReleaseDataSourceHandle makes no difference to the
    /// slot.
    /// </summary>
    internal static unsafe void DestroyDataSourceHandle(NativeBlock24Slot68* r, DataSourceAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns the destination r as it is and never reads _Al, so no allocator data passes from _Al
    /// into r.
    /// </summary>
    internal static unsafe DatasetVectorAllocator* CopyDatasetVectorAllocator(DatasetVectorAllocator* r, DatasetVectorAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// The cast has three levels, so one dereference yields the slot's first 8 bytes as a
    /// UGDatasetVector**, a pointer to element pointers rather than to elements.
    /// </summary>
    internal static unsafe UGDatasetVector*** AsDatasetVectorHandle(NativeBlock24Slot72* r)
    {
        return (UGDatasetVector***)r;
    }

    /// <summary>
    /// Gives the same pointer as AsDatasetVectorHandle; the two names are interchangeable.
    /// </summary>
    internal static unsafe UGDatasetVector*** ViewAsDatasetVectorHandle(NativeBlock24Slot72* r)
    {
        return (UGDatasetVector***)r;
    }

    /// <summary>
    /// Retypes the Slot72 address as a DatasetVectorAllocator* at offset zero, overlapping the
    /// element view.
    /// </summary>
    internal static unsafe DatasetVectorAllocator* DatasetVectorHandleToAllocator(NativeBlock24Slot72* r)
    {
        return (DatasetVectorAllocator*)r;
    }

    /// <summary>
    /// Same address and type as DatasetVectorHandleToAllocator.
    /// </summary>
    internal static unsafe DatasetVectorAllocator* ViewDatasetVectorHandleAsAllocator(NativeBlock24Slot72* r)
    {
        return (DatasetVectorAllocator*)r;
    }

    /// <summary>
    /// Empty body: the slot and _Al stay as they are.
    /// </summary>
    internal static unsafe void ReleaseDatasetVectorHandle(NativeBlock24Slot72* r, DatasetVectorAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body, like ReleaseDatasetVectorHandle.
    /// </summary>
    internal static unsafe void DestroyDatasetVectorHandle(NativeBlock24Slot72* r, DatasetVectorAllocator* _Al)
    {
    }

    /// <summary>
    /// Hands back r unchanged; _Al is ignored.
    /// </summary>
    internal static unsafe MaybeItemAllocator* CopyMaybeItemAllocator(MaybeItemAllocator* r, MaybeItemAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Unlike the data source and dataset vector casts, this has two levels: one dereference reads
    /// the slot's first 8 bytes directly as a UGMaybeItem*.
    /// </summary>
    internal static unsafe UGMaybeItem** AsMaybeItemHandle(NativeBlock24Slot82* r)
    {
        return (UGMaybeItem**)r;
    }

    /// <summary>
    /// Identical to AsMaybeItemHandle for any r.
    /// </summary>
    internal static unsafe UGMaybeItem** ViewAsMaybeItemHandle(NativeBlock24Slot82* r)
    {
        return (UGMaybeItem**)r;
    }

    /// <summary>
    /// Views the Slot82 address as a MaybeItemAllocator*, so the allocator and the element pointer
    /// share the slot's starting bytes.
    /// </summary>
    internal static unsafe MaybeItemAllocator* MaybeItemHandleToAllocator(NativeBlock24Slot82* r)
    {
        return (MaybeItemAllocator*)r;
    }

    /// <summary>
    /// Same as MaybeItemHandleToAllocator.
    /// </summary>
    internal static unsafe MaybeItemAllocator* ViewMaybeItemHandleAsAllocator(NativeBlock24Slot82* r)
    {
        return (MaybeItemAllocator*)r;
    }

    /// <summary>
    /// No statements, so the slot and the allocator are untouched.
    /// </summary>
    internal static unsafe void ReleaseMaybeItemHandle(NativeBlock24Slot82* r, MaybeItemAllocator* _Al)
    {
    }

    /// <summary>
    /// No statements either.
    /// </summary>
    internal static unsafe void DestroyMaybeItemHandle(NativeBlock24Slot82* r, MaybeItemAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe TreeNodeAllocator* CopyTreeNodeAllocator(TreeNodeAllocator* r, TreeNodeAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference of the result reads the slot's first 8 bytes as a UGDBRTreeNodeItem*.
    /// </summary>
    internal static unsafe UGDBRTreeNodeItem** AsTreeNodeHandle(NativeBlock24Slot66* r)
    {
        return (UGDBRTreeNodeItem**)r;
    }

    /// <summary>
    /// Returns the same pointer as AsTreeNodeHandle.
    /// </summary>
    internal static unsafe UGDBRTreeNodeItem** ViewAsTreeNodeHandle(NativeBlock24Slot66* r)
    {
        return (UGDBRTreeNodeItem**)r;
    }

    /// <summary>
    /// The Slot66 address retyped as a TreeNodeAllocator*, overlapping the element view at offset
    /// zero.
    /// </summary>
    internal static unsafe TreeNodeAllocator* TreeNodeHandleToAllocator(NativeBlock24Slot66* r)
    {
        return (TreeNodeAllocator*)r;
    }

    /// <summary>
    /// Same result as TreeNodeHandleToAllocator.
    /// </summary>
    internal static unsafe TreeNodeAllocator* ViewTreeNodeHandleAsAllocator(NativeBlock24Slot66* r)
    {
        return (TreeNodeAllocator*)r;
    }

    /// <summary>
    /// Empty body; nothing in the slot is released here.
    /// </summary>
    internal static unsafe void ReleaseTreeNodeHandle(NativeBlock24Slot66* r, TreeNodeAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body; nothing in the slot is destroyed here.
    /// </summary>
    internal static unsafe void DestroyTreeNodeHandle(NativeBlock24Slot66* r, TreeNodeAllocator* _Al)
    {
    }

    /// <summary>
    /// Retypes the node handle as a BytePtrBase* at the same address; FreeNodeHandle passes the
    /// same view to vuj.
    /// </summary>
    internal static unsafe BytePtrBase* NodeHandleToBase(NodeHandle* r)
    {
        return (BytePtrBase*)r;
    }

    /// <summary>
    /// Hands vuj two things taken from the one handle: the handle retyped as BytePtrBase*, and its
    /// first 8 bytes read as a long.
    /// </summary>
    internal static unsafe void FreeNodeHandle(NodeHandle* r)
    {
        // The long is read from r as the call's arguments are built, so vuj receives the value the
        // handle held when FreeNodeHandle was entered.
        vuj((BytePtrBase*)r, *(long*)r);
    }

    /// <summary>
    /// Copy-assigns _Right into the ListBase at r in place and returns r, so calls can be chained
    /// the way assignment results are.
    /// </summary>
    internal static unsafe ListBase* AssignListBase(ListBase* r, ListBase* _Right)
    {
        // When both pointers are the same address, neither helper runs, so sqs never acts on the
        // object that vkd would then read as its source.
        if (r != _Right)
        {
            // sqs runs on r first, and only then does vkd receive r and _Right; swapping the two
            // calls would change what vkd sees in r.
            sqs(r);
            // The tag is passed without being assigned, which the compiler accepts only because it
            // has no instance fields to assign. Only its type reaches vkd.
            ListBase._Copy_tag t;
            vkd(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe NodeStorageAllocator* CopyNodeStorageAllocator(NodeStorageAllocator* r, NodeStorageAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Retypes the node storage handle as its allocator at the same address.
    /// </summary>
    internal static unsafe NodeStorageAllocator* NodeStorageHandleToAllocator(NodeStorageHandle* r)
    {
        return (NodeStorageAllocator*)r;
    }

    /// <summary>
    /// Passes vup the handle viewed as a NodeStorageAllocator* together with its first 8 bytes read
    /// as a long. A null r fails on that read before vup is reached.
    /// </summary>
    internal static unsafe void FreeNodeStorageHandle(NodeStorageHandle* r)
    {
        vup((NodeStorageAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// Same copy-assign pattern as AssignListBase, here for MapBase, with srg and vkj as the two
    /// steps.
    /// </summary>
    internal static unsafe MapBase* AssignMapBase(MapBase* r, MapBase* _Right)
    {
        // Self-assignment skips both srg and vkj, so r comes back unchanged.
        if (r != _Right)
        {
            srg(r);
            // The tag has no fields to assign; vkj receives only its type.
            MapBase._Copy_tag t;
            vkj(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe QueueAllocator* CopyQueueAllocator(QueueAllocator* r, QueueAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// The queue handle address retyped as QueueAllocator*.
    /// </summary>
    internal static unsafe QueueAllocator* QueueHandleToAllocator(QueueHandle* r)
    {
        return (QueueAllocator*)r;
    }

    /// <summary>
    /// Release pattern for queues: vuv gets the allocator view of r and the long stored in r's
    /// first 8 bytes.
    /// </summary>
    internal static unsafe void FreeQueueHandle(QueueHandle* r)
    {
        vuv((QueueAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// Copy-assigns a SetBase: srt on r, then vkp with r and _Right, both skipped when r equals
    /// _Right.
    /// </summary>
    internal static unsafe SetBase* AssignSetBase(SetBase* r, SetBase* _Right)
    {
        if (r != _Right)
        {
            srt(r);
            // The tag has no fields to assign; only its type is passed on.
            SetBase._Copy_tag t;
            vkp(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe StackAllocator* CopyStackAllocator(StackAllocator* r, StackAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Two-level cast: one dereference reads the slot's first 8 bytes as a UGLogItem*.
    /// </summary>
    internal static unsafe UGLogItem** AsStackHandle(NativeBlock24Slot81* r)
    {
        return (UGLogItem**)r;
    }

    /// <summary>
    /// Identical to AsStackHandle.
    /// </summary>
    internal static unsafe UGLogItem** ViewAsStackHandle(NativeBlock24Slot81* r)
    {
        return (UGLogItem**)r;
    }

    /// <summary>
    /// The Slot81 address viewed as a StackAllocator*, sharing its first bytes with the element
    /// view.
    /// </summary>
    internal static unsafe StackAllocator* StackHandleToAllocator(NativeBlock24Slot81* r)
    {
        return (StackAllocator*)r;
    }

    /// <summary>
    /// Same result as StackHandleToAllocator.
    /// </summary>
    internal static unsafe StackAllocator* ViewStackHandleAsAllocator(NativeBlock24Slot81* r)
    {
        return (StackAllocator*)r;
    }

    /// <summary>
    /// Empty body; the slot is left as it is.
    /// </summary>
    internal static unsafe void ReleaseStackHandle(NativeBlock24Slot81* r, StackAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyStackHandle(NativeBlock24Slot81* r, StackAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe HeapAllocator* CopyHeapAllocator(HeapAllocator* r, HeapAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// The heap handle retyped as HeapAllocator* at offset zero.
    /// </summary>
    internal static unsafe HeapAllocator* HeapHandleToAllocator(HeapHandle* r)
    {
        return (HeapAllocator*)r;
    }

    /// <summary>
    /// vvd receives the allocator view of r and the 8-byte value at r's start.
    /// </summary>
    internal static unsafe void FreeHeapHandle(HeapHandle* r)
    {
        vvd((HeapAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// DequeBase copy-assign: ssr on r, then vkx with r and _Right, both skipped when the addresses
    /// match; r is returned either way.
    /// </summary>
    internal static unsafe DequeBase* AssignDequeBase(DequeBase* r, DequeBase* _Right)
    {
        if (r != _Right)
        {
            ssr(r);
            // The tag has no fields to assign; only its type is passed on.
            DequeBase._Copy_tag t;
            vkx(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe PriorityAllocator* CopyPriorityAllocator(PriorityAllocator* r, PriorityAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// The priority handle address as PriorityAllocator*.
    /// </summary>
    internal static unsafe PriorityAllocator* PriorityHandleToAllocator(PriorityHandle* r)
    {
        return (PriorityAllocator*)r;
    }

    /// <summary>
    /// vvj gets the handle as PriorityAllocator* plus the handle's first 8 bytes read as a long.
    /// </summary>
    internal static unsafe void FreePriorityHandle(PriorityHandle* r)
    {
        vvj((PriorityAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// StringBase copy-assign: stf runs on r before vld receives r and _Right, and neither runs
    /// when both are the same object.
    /// </summary>
    internal static unsafe StringBase* AssignStringBase(StringBase* r, StringBase* _Right)
    {
        if (r != _Right)
        {
            stf(r);
            // The tag has no fields to assign; only its type is passed on.
            StringBase._Copy_tag t;
            vld(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Despite its name, this takes and returns a PiPointerAllocator*; it returns r and never reads
    /// _Al.
    /// </summary>
    internal static unsafe PiPointerAllocator* CopyStringAllocator(PiPointerAllocator* r, PiPointerAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Three-level cast: one dereference reads the slot's first 8 bytes as a PiItem**.
    /// </summary>
    internal static unsafe PiItem*** AsPiHandle(NativeBlock24Slot37* r)
    {
        return (PiItem***)r;
    }

    /// <summary>
    /// Same pointer as AsPiHandle.
    /// </summary>
    internal static unsafe PiItem*** ViewAsPiHandle(NativeBlock24Slot37* r)
    {
        return (PiItem***)r;
    }

    /// <summary>
    /// The Slot37 address viewed as a PiPointerAllocator*, overlapping the element view.
    /// </summary>
    internal static unsafe PiPointerAllocator* PiHandleToAllocator(NativeBlock24Slot37* r)
    {
        return (PiPointerAllocator*)r;
    }

    /// <summary>
    /// Same result as PiHandleToAllocator.
    /// </summary>
    internal static unsafe PiPointerAllocator* ViewPiHandleAsAllocator(NativeBlock24Slot37* r)
    {
        return (PiPointerAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleasePiHandle(NativeBlock24Slot37* r, PiPointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyPiHandle(NativeBlock24Slot37* r, PiPointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe Rect2DAllocator* CopyRect2DAllocator(Rect2DAllocator* r, Rect2DAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference of the result reads the slot's first 8 bytes as an OgdcRect2D*.
    /// </summary>
    internal static unsafe OgdcRect2D** AsRect2DHandle(NativeBlock24Slot52* r)
    {
        return (OgdcRect2D**)r;
    }

    /// <summary>
    /// Identical to AsRect2DHandle.
    /// </summary>
    internal static unsafe OgdcRect2D** ViewAsRect2DHandle(NativeBlock24Slot52* r)
    {
        return (OgdcRect2D**)r;
    }

    /// <summary>
    /// Slot52 address retyped as Rect2DAllocator*.
    /// </summary>
    internal static unsafe Rect2DAllocator* Rect2DHandleToAllocator(NativeBlock24Slot52* r)
    {
        return (Rect2DAllocator*)r;
    }

    /// <summary>
    /// Same as Rect2DHandleToAllocator.
    /// </summary>
    internal static unsafe Rect2DAllocator* ViewRect2DHandleAsAllocator(NativeBlock24Slot52* r)
    {
        return (Rect2DAllocator*)r;
    }

    /// <summary>
    /// Empty body; the slot keeps its contents.
    /// </summary>
    internal static unsafe void ReleaseRect2DHandle(NativeBlock24Slot52* r, Rect2DAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyRect2DHandle(NativeBlock24Slot52* r, Rect2DAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe BulkAddAllocator* CopyBulkAddAllocator(BulkAddAllocator* r, BulkAddAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Reads as a UGBulkAddInfo* after one dereference; the slot holds a pointer to elements, not
    /// to element pointers.
    /// </summary>
    internal static unsafe UGBulkAddInfo** AsBulkAddHandle(NativeBlock24Slot65* r)
    {
        return (UGBulkAddInfo**)r;
    }

    /// <summary>
    /// Same pointer as AsBulkAddHandle.
    /// </summary>
    internal static unsafe UGBulkAddInfo** ViewAsBulkAddHandle(NativeBlock24Slot65* r)
    {
        return (UGBulkAddInfo**)r;
    }

    /// <summary>
    /// The Slot65 address viewed as BulkAddAllocator*.
    /// </summary>
    internal static unsafe BulkAddAllocator* BulkAddHandleToAllocator(NativeBlock24Slot65* r)
    {
        return (BulkAddAllocator*)r;
    }

    /// <summary>
    /// Same result as BulkAddHandleToAllocator.
    /// </summary>
    internal static unsafe BulkAddAllocator* ViewBulkAddHandleAsAllocator(NativeBlock24Slot65* r)
    {
        return (BulkAddAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseBulkAddHandle(NativeBlock24Slot65* r, BulkAddAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyBulkAddHandle(NativeBlock24Slot65* r, BulkAddAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe NodeAllocator* CopySlotAllocator(NodeAllocator* r, NodeAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Here the handle is a NodeIterator*, retyped as a NodeAllocator* at the same address.
    /// </summary>
    internal static unsafe NodeAllocator* SlotHandleToAllocator(NodeIterator* r)
    {
        return (NodeAllocator*)r;
    }

    /// <summary>
    /// vvs receives the NodeIterator viewed as NodeAllocator* and the long read from its first 8
    /// bytes.
    /// </summary>
    internal static unsafe void FreeSlotHandle(NodeIterator* r)
    {
        vvs((NodeAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// BitsetBase copy-assign: suz on r, then vlp with r and _Right, skipped entirely on
    /// self-assignment.
    /// </summary>
    internal static unsafe BitsetBase* AssignBitsetBase(BitsetBase* r, BitsetBase* _Right)
    {
        if (r != _Right)
        {
            suz(r);
            // The tag has no fields to assign; only its type is passed on.
            BitsetBase._Copy_tag t;
            vlp(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe ModifyInfoAllocator* CopyModifyInfoAllocator(ModifyInfoAllocator* r, ModifyInfoAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Three-level cast: one dereference reads the slot's first 8 bytes as a UGModifyInfo**.
    /// </summary>
    internal static unsafe UGModifyInfo*** AsModifyInfoHandle(NativeBlock24Slot85* r)
    {
        return (UGModifyInfo***)r;
    }

    /// <summary>
    /// Identical to AsModifyInfoHandle.
    /// </summary>
    internal static unsafe UGModifyInfo*** ViewAsModifyInfoHandle(NativeBlock24Slot85* r)
    {
        return (UGModifyInfo***)r;
    }

    /// <summary>
    /// Slot85 address as ModifyInfoAllocator*, sharing its start with the element view.
    /// </summary>
    internal static unsafe ModifyInfoAllocator* ModifyInfoHandleToAllocator(NativeBlock24Slot85* r)
    {
        return (ModifyInfoAllocator*)r;
    }

    /// <summary>
    /// Same as ModifyInfoHandleToAllocator.
    /// </summary>
    internal static unsafe ModifyInfoAllocator* ViewModifyInfoHandleAsAllocator(NativeBlock24Slot85* r)
    {
        return (ModifyInfoAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseModifyInfoHandle(NativeBlock24Slot85* r, ModifyInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyModifyInfoHandle(NativeBlock24Slot85* r, ModifyInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe FeatureAllocator* CopyFeatureAllocator(FeatureAllocator* r, FeatureAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a UGFeature**, a pointer to feature
    /// pointers.
    /// </summary>
    internal static unsafe UGFeature*** AsFeatureHandle(NativeBlock24Slot75* r)
    {
        return (UGFeature***)r;
    }

    /// <summary>
    /// Same pointer as AsFeatureHandle.
    /// </summary>
    internal static unsafe UGFeature*** ViewAsFeatureHandle(NativeBlock24Slot75* r)
    {
        return (UGFeature***)r;
    }

    /// <summary>
    /// Slot75 address retyped as FeatureAllocator*.
    /// </summary>
    internal static unsafe FeatureAllocator* FeatureHandleToAllocator(NativeBlock24Slot75* r)
    {
        return (FeatureAllocator*)r;
    }

    /// <summary>
    /// Same result as FeatureHandleToAllocator.
    /// </summary>
    internal static unsafe FeatureAllocator* ViewFeatureHandleAsAllocator(NativeBlock24Slot75* r)
    {
        return (FeatureAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseFeatureHandle(NativeBlock24Slot75* r, FeatureAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyFeatureHandle(NativeBlock24Slot75* r, FeatureAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe ModifyFieldAllocator* CopyModifyFieldAllocator(ModifyFieldAllocator* r, ModifyFieldAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a UGModifyFieldInfo**.
    /// </summary>
    internal static unsafe UGModifyFieldInfo*** AsModifyFieldHandle(NativeBlock24Slot84* r)
    {
        return (UGModifyFieldInfo***)r;
    }

    /// <summary>
    /// Identical to AsModifyFieldHandle.
    /// </summary>
    internal static unsafe UGModifyFieldInfo*** ViewAsModifyFieldHandle(NativeBlock24Slot84* r)
    {
        return (UGModifyFieldInfo***)r;
    }

    /// <summary>
    /// Slot84 address viewed as ModifyFieldAllocator*.
    /// </summary>
    internal static unsafe ModifyFieldAllocator* ModifyFieldHandleToAllocator(NativeBlock24Slot84* r)
    {
        return (ModifyFieldAllocator*)r;
    }

    /// <summary>
    /// Same as ModifyFieldHandleToAllocator.
    /// </summary>
    internal static unsafe ModifyFieldAllocator* ViewModifyFieldHandleAsAllocator(NativeBlock24Slot84* r)
    {
        return (ModifyFieldAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseModifyFieldHandle(NativeBlock24Slot84* r, ModifyFieldAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyModifyFieldHandle(NativeBlock24Slot84* r, ModifyFieldAllocator* _Al)
    {
    }

    /// <summary>
    /// Writes the address of the Block24_14 container into r's first 8 bytes and returns r; any
    /// further bytes of r keep their old values, so r afterwards refers to _This.
    /// </summary>
    internal static unsafe Block8_03* InitNodeIterator(Block8_03* r, Block24_14* _This)
    {
        *(long*)r = (long)_This;
        // Returning r lets the caller use the freshly set iterator directly in an expression.
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe GeometryAllocator* CopyGeometryAllocator(GeometryAllocator* r, GeometryAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a UGGeometry**.
    /// </summary>
    internal static unsafe UGGeometry*** AsGeometryHandle(NativeBlock24Slot77* r)
    {
        return (UGGeometry***)r;
    }

    /// <summary>
    /// Same pointer as AsGeometryHandle.
    /// </summary>
    internal static unsafe UGGeometry*** ViewAsGeometryHandle(NativeBlock24Slot77* r)
    {
        return (UGGeometry***)r;
    }

    /// <summary>
    /// Slot77 address viewed as GeometryAllocator*.
    /// </summary>
    internal static unsafe GeometryAllocator* GeometryHandleToAllocator(NativeBlock24Slot77* r)
    {
        return (GeometryAllocator*)r;
    }

    /// <summary>
    /// Same result as GeometryHandleToAllocator.
    /// </summary>
    internal static unsafe GeometryAllocator* ViewGeometryHandleAsAllocator(NativeBlock24Slot77* r)
    {
        return (GeometryAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseGeometryHandle(NativeBlock24Slot77* r, GeometryAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyGeometryHandle(NativeBlock24Slot77* r, GeometryAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe LongAllocator* CopyLongAllocator(LongAllocator* r, LongAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a long*, giving the start of the long
    /// values themselves.
    /// </summary>
    internal static unsafe long** AsLongHandle(NativeBlock24Slot106* r)
    {
        return (long**)r;
    }

    /// <summary>
    /// Identical to AsLongHandle.
    /// </summary>
    internal static unsafe long** ViewAsLongHandle(NativeBlock24Slot106* r)
    {
        return (long**)r;
    }

    /// <summary>
    /// Slot106 address as LongAllocator*.
    /// </summary>
    internal static unsafe LongAllocator* LongHandleToAllocator(NativeBlock24Slot106* r)
    {
        return (LongAllocator*)r;
    }

    /// <summary>
    /// Same as LongHandleToAllocator.
    /// </summary>
    internal static unsafe LongAllocator* ViewLongHandleAsAllocator(NativeBlock24Slot106* r)
    {
        return (LongAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseLongHandle(NativeBlock24Slot106* r, LongAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyLongHandle(NativeBlock24Slot106* r, LongAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe TimeConditionAllocator* CopyTimeConditionAllocator(TimeConditionAllocator* r, TimeConditionAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a UGTimeCondition*.
    /// </summary>
    internal static unsafe UGTimeCondition** AsTimeConditionHandle(NativeBlock24Slot101* r)
    {
        return (UGTimeCondition**)r;
    }

    /// <summary>
    /// Same pointer as AsTimeConditionHandle.
    /// </summary>
    internal static unsafe UGTimeCondition** ViewAsTimeConditionHandle(NativeBlock24Slot101* r)
    {
        return (UGTimeCondition**)r;
    }

    /// <summary>
    /// Slot101 address viewed as TimeConditionAllocator*.
    /// </summary>
    internal static unsafe TimeConditionAllocator* TimeConditionHandleToAllocator(NativeBlock24Slot101* r)
    {
        return (TimeConditionAllocator*)r;
    }

    /// <summary>
    /// Same result as TimeConditionHandleToAllocator.
    /// </summary>
    internal static unsafe TimeConditionAllocator* ViewTimeConditionHandleAsAllocator(NativeBlock24Slot101* r)
    {
        return (TimeConditionAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseTimeConditionHandle(NativeBlock24Slot101* r, TimeConditionAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyTimeConditionHandle(NativeBlock24Slot101* r, TimeConditionAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe NetCdfDimAllocator* CopyNetCdfDimAllocator(NetCdfDimAllocator* r, NetCdfDimAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a UGNetCDFDim*.
    /// </summary>
    internal static unsafe UGNetCDFDim** AsNetCdfDimHandle(NativeBlock24Slot86* r)
    {
        return (UGNetCDFDim**)r;
    }

    /// <summary>
    /// Identical to AsNetCdfDimHandle.
    /// </summary>
    internal static unsafe UGNetCDFDim** ViewAsNetCdfDimHandle(NativeBlock24Slot86* r)
    {
        return (UGNetCDFDim**)r;
    }

    /// <summary>
    /// Slot86 address as NetCdfDimAllocator*.
    /// </summary>
    internal static unsafe NetCdfDimAllocator* NetCdfDimHandleToAllocator(NativeBlock24Slot86* r)
    {
        return (NetCdfDimAllocator*)r;
    }

    /// <summary>
    /// Same as NetCdfDimHandleToAllocator.
    /// </summary>
    internal static unsafe NetCdfDimAllocator* ViewNetCdfDimHandleAsAllocator(NativeBlock24Slot86* r)
    {
        return (NetCdfDimAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseNetCdfDimHandle(NativeBlock24Slot86* r, NetCdfDimAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyNetCdfDimHandle(NativeBlock24Slot86* r, NetCdfDimAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe BandAllocator* CopyBandAllocator(BandAllocator* r, BandAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a UGBandInfo*.
    /// </summary>
    internal static unsafe UGBandInfo** AsBandHandle(NativeBlock24Slot64* r)
    {
        return (UGBandInfo**)r;
    }

    /// <summary>
    /// Same pointer as AsBandHandle.
    /// </summary>
    internal static unsafe UGBandInfo** ViewAsBandHandle(NativeBlock24Slot64* r)
    {
        return (UGBandInfo**)r;
    }

    /// <summary>
    /// Slot64 address viewed as BandAllocator*.
    /// </summary>
    internal static unsafe BandAllocator* BandHandleToAllocator(NativeBlock24Slot64* r)
    {
        return (BandAllocator*)r;
    }

    /// <summary>
    /// Same result as BandHandleToAllocator.
    /// </summary>
    internal static unsafe BandAllocator* ViewBandHandleAsAllocator(NativeBlock24Slot64* r)
    {
        return (BandAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseBandHandle(NativeBlock24Slot64* r, BandAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyBandHandle(NativeBlock24Slot64* r, BandAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe OgdcBandAllocator* CopyOgdcBandAllocator(OgdcBandAllocator* r, OgdcBandAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcBandInfo*; this group is
    /// separate from the UGBandInfo one above.
    /// </summary>
    internal static unsafe OgdcBandInfo** AsOgdcBandHandle(NativeBlock24Slot42* r)
    {
        return (OgdcBandInfo**)r;
    }

    /// <summary>
    /// Identical to AsOgdcBandHandle.
    /// </summary>
    internal static unsafe OgdcBandInfo** ViewAsOgdcBandHandle(NativeBlock24Slot42* r)
    {
        return (OgdcBandInfo**)r;
    }

    /// <summary>
    /// Slot42 address as OgdcBandAllocator*.
    /// </summary>
    internal static unsafe OgdcBandAllocator* OgdcBandHandleToAllocator(NativeBlock24Slot42* r)
    {
        return (OgdcBandAllocator*)r;
    }

    /// <summary>
    /// Same as OgdcBandHandleToAllocator.
    /// </summary>
    internal static unsafe OgdcBandAllocator* ViewOgdcBandHandleAsAllocator(NativeBlock24Slot42* r)
    {
        return (OgdcBandAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseOgdcBandHandle(NativeBlock24Slot42* r, OgdcBandAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyOgdcBandHandle(NativeBlock24Slot42* r, OgdcBandAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe DatasetInfoAllocator* CopyDatasetInfoAllocator(DatasetInfoAllocator* r, DatasetInfoAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a UGDatasetInfo*.
    /// </summary>
    internal static unsafe UGDatasetInfo** AsDatasetInfoHandle(NativeBlock24Slot70* r)
    {
        return (UGDatasetInfo**)r;
    }

    /// <summary>
    /// Same pointer as AsDatasetInfoHandle.
    /// </summary>
    internal static unsafe UGDatasetInfo** ViewAsDatasetInfoHandle(NativeBlock24Slot70* r)
    {
        return (UGDatasetInfo**)r;
    }

    /// <summary>
    /// Slot70 address viewed as DatasetInfoAllocator*.
    /// </summary>
    internal static unsafe DatasetInfoAllocator* DatasetInfoHandleToAllocator(NativeBlock24Slot70* r)
    {
        return (DatasetInfoAllocator*)r;
    }

    /// <summary>
    /// Same result as DatasetInfoHandleToAllocator.
    /// </summary>
    internal static unsafe DatasetInfoAllocator* ViewDatasetInfoHandleAsAllocator(NativeBlock24Slot70* r)
    {
        return (DatasetInfoAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseDatasetInfoHandle(NativeBlock24Slot70* r, DatasetInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyDatasetInfoHandle(NativeBlock24Slot70* r, DatasetInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe DatasetAllocator* CopyDatasetAllocator(DatasetAllocator* r, DatasetAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Three-level cast: one dereference reads the slot's first 8 bytes as a UGDataset**.
    /// </summary>
    internal static unsafe UGDataset*** AsDatasetHandle(NativeBlock24Slot69* r)
    {
        return (UGDataset***)r;
    }

    /// <summary>
    /// Identical to AsDatasetHandle.
    /// </summary>
    internal static unsafe UGDataset*** ViewAsDatasetHandle(NativeBlock24Slot69* r)
    {
        return (UGDataset***)r;
    }

    /// <summary>
    /// Slot69 address as DatasetAllocator*.
    /// </summary>
    internal static unsafe DatasetAllocator* DatasetHandleToAllocator(NativeBlock24Slot69* r)
    {
        return (DatasetAllocator*)r;
    }

    /// <summary>
    /// Same as DatasetHandleToAllocator.
    /// </summary>
    internal static unsafe DatasetAllocator* ViewDatasetHandleAsAllocator(NativeBlock24Slot69* r)
    {
        return (DatasetAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseDatasetHandle(NativeBlock24Slot69* r, DatasetAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyDatasetHandle(NativeBlock24Slot69* r, DatasetAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe DynSegAllocator* CopyDynSegAllocator(DynSegAllocator* r, DynSegAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a UGDynSegInfo**.
    /// </summary>
    internal static unsafe UGDynSegInfo*** AsDynSegHandle(NativeBlock24Slot73* r)
    {
        return (UGDynSegInfo***)r;
    }

    /// <summary>
    /// Same pointer as AsDynSegHandle.
    /// </summary>
    internal static unsafe UGDynSegInfo*** ViewAsDynSegHandle(NativeBlock24Slot73* r)
    {
        return (UGDynSegInfo***)r;
    }

    /// <summary>
    /// Slot73 address viewed as DynSegAllocator*.
    /// </summary>
    internal static unsafe DynSegAllocator* DynSegHandleToAllocator(NativeBlock24Slot73* r)
    {
        return (DynSegAllocator*)r;
    }

    /// <summary>
    /// Same result as DynSegHandleToAllocator.
    /// </summary>
    internal static unsafe DynSegAllocator* ViewDynSegHandleAsAllocator(NativeBlock24Slot73* r)
    {
        return (DynSegAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseDynSegHandle(NativeBlock24Slot73* r, DynSegAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyDynSegHandle(NativeBlock24Slot73* r, DynSegAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe MasterBaseAllocator* CopyMasterBaseAllocator(MasterBaseAllocator* r, MasterBaseAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// One dereference reads the slot's first 8 bytes as a UGOORMasterBase**.
    /// </summary>
    internal static unsafe UGOORMasterBase*** AsMasterBaseHandle(NativeBlock24Slot89* r)
    {
        return (UGOORMasterBase***)r;
    }

    /// <summary>
    /// Identical to AsMasterBaseHandle.
    /// </summary>
    internal static unsafe UGOORMasterBase*** ViewAsMasterBaseHandle(NativeBlock24Slot89* r)
    {
        return (UGOORMasterBase***)r;
    }

    /// <summary>
    /// Slot89 address as MasterBaseAllocator*.
    /// </summary>
    internal static unsafe MasterBaseAllocator* MasterBaseHandleToAllocator(NativeBlock24Slot89* r)
    {
        return (MasterBaseAllocator*)r;
    }

    /// <summary>
    /// Same as MasterBaseHandleToAllocator.
    /// </summary>
    internal static unsafe MasterBaseAllocator* ViewMasterBaseHandleAsAllocator(NativeBlock24Slot89* r)
    {
        return (MasterBaseAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseMasterBaseHandle(NativeBlock24Slot89* r, MasterBaseAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyMasterBaseHandle(NativeBlock24Slot89* r, MasterBaseAllocator* _Al)
    {
    }

    /// <summary>
    /// Works on BytePtrBase, the same view NodeHandleToBase produces; returns r and never reads
    /// _Al.
    /// </summary>
    internal static unsafe BytePtrBase* CopyNodeAllocator(BytePtrBase* r, BytePtrBase* _Al)
    {
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe ByteAllocator* CopyByteAllocator(ByteAllocator* r, ByteAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Three-level cast: one dereference reads the slot's first 8 bytes as a byte**, unlike
    /// AsBytePointerHandle further down, which yields a byte* after one dereference.
    /// </summary>
    internal static unsafe byte*** AsByteHandle(NativeBlock24Slot115* r)
    {
        return (byte***)r;
    }

    /// <summary>
    /// Same pointer as AsByteHandle.
    /// </summary>
    internal static unsafe byte*** ViewAsByteHandle(NativeBlock24Slot115* r)
    {
        return (byte***)r;
    }

    /// <summary>
    /// Slot115 address viewed as ByteAllocator*.
    /// </summary>
    internal static unsafe ByteAllocator* ByteHandleToAllocator(NativeBlock24Slot115* r)
    {
        return (ByteAllocator*)r;
    }

    /// <summary>
    /// Same result as ByteHandleToAllocator.
    /// </summary>
    internal static unsafe ByteAllocator* ViewByteHandleAsAllocator(NativeBlock24Slot115* r)
    {
        return (ByteAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseByteHandle(NativeBlock24Slot115* r, ByteAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyByteHandle(NativeBlock24Slot115* r, ByteAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe FieldDefineAllocator* CopyFieldDefineAllocator(FieldDefineAllocator* r, FieldDefineAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcFieldDefine*, the type nested in
    /// OgdcFeature.
    /// </summary>
    internal static unsafe OgdcFeature.OgdcFieldDefine** AsFieldDefineHandle(NativeBlock24Slot44* r)
    {
        return (OgdcFeature.OgdcFieldDefine**)r;
    }

    /// <summary>
    /// Identical to AsFieldDefineHandle.
    /// </summary>
    internal static unsafe OgdcFeature.OgdcFieldDefine** ViewAsFieldDefineHandle(NativeBlock24Slot44* r)
    {
        return (OgdcFeature.OgdcFieldDefine**)r;
    }

    /// <summary>
    /// Slot44 address as FieldDefineAllocator*.
    /// </summary>
    internal static unsafe FieldDefineAllocator* FieldDefineHandleToAllocator(NativeBlock24Slot44* r)
    {
        return (FieldDefineAllocator*)r;
    }

    /// <summary>
    /// Same as FieldDefineHandleToAllocator.
    /// </summary>
    internal static unsafe FieldDefineAllocator* ViewFieldDefineHandleAsAllocator(NativeBlock24Slot44* r)
    {
        return (FieldDefineAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseFieldDefineHandle(NativeBlock24Slot44* r, FieldDefineAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyFieldDefineHandle(NativeBlock24Slot44* r, FieldDefineAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe FieldInfoAllocator* CopyFieldInfoAllocator(FieldInfoAllocator* r, FieldInfoAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcFieldInfo*.
    /// </summary>
    internal static unsafe OgdcFieldInfo** AsFieldInfoHandle(NativeBlock24Slot45* r)
    {
        return (OgdcFieldInfo**)r;
    }

    /// <summary>
    /// Same pointer as AsFieldInfoHandle.
    /// </summary>
    internal static unsafe OgdcFieldInfo** ViewAsFieldInfoHandle(NativeBlock24Slot45* r)
    {
        return (OgdcFieldInfo**)r;
    }

    /// <summary>
    /// Slot45 address viewed as FieldInfoAllocator*.
    /// </summary>
    internal static unsafe FieldInfoAllocator* FieldInfoHandleToAllocator(NativeBlock24Slot45* r)
    {
        return (FieldInfoAllocator*)r;
    }

    /// <summary>
    /// Same result as FieldInfoHandleToAllocator.
    /// </summary>
    internal static unsafe FieldInfoAllocator* ViewFieldInfoHandleAsAllocator(NativeBlock24Slot45* r)
    {
        return (FieldInfoAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseFieldInfoHandle(NativeBlock24Slot45* r, FieldInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyFieldInfoHandle(NativeBlock24Slot45* r, FieldInfoAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe LinkAllocator* CopyLinkAllocator(LinkAllocator* r, LinkAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcLinkItem*.
    /// </summary>
    internal static unsafe OgdcLinkItem** AsLinkHandle(NativeBlock24Slot47* r)
    {
        return (OgdcLinkItem**)r;
    }

    /// <summary>
    /// Identical to AsLinkHandle.
    /// </summary>
    internal static unsafe OgdcLinkItem** ViewAsLinkHandle(NativeBlock24Slot47* r)
    {
        return (OgdcLinkItem**)r;
    }

    /// <summary>
    /// Slot47 address as LinkAllocator*.
    /// </summary>
    internal static unsafe LinkAllocator* LinkHandleToAllocator(NativeBlock24Slot47* r)
    {
        return (LinkAllocator*)r;
    }

    /// <summary>
    /// Same as LinkHandleToAllocator.
    /// </summary>
    internal static unsafe LinkAllocator* ViewLinkHandleAsAllocator(NativeBlock24Slot47* r)
    {
        return (LinkAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseLinkHandle(NativeBlock24Slot47* r, LinkAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyLinkHandle(NativeBlock24Slot47* r, LinkAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe JoinAllocator* CopyJoinAllocator(JoinAllocator* r, JoinAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcJoinItem*.
    /// </summary>
    internal static unsafe OgdcJoinItem** AsJoinHandle(NativeBlock24Slot46* r)
    {
        return (OgdcJoinItem**)r;
    }

    /// <summary>
    /// Same pointer as AsJoinHandle.
    /// </summary>
    internal static unsafe OgdcJoinItem** ViewAsJoinHandle(NativeBlock24Slot46* r)
    {
        return (OgdcJoinItem**)r;
    }

    /// <summary>
    /// Slot46 address viewed as JoinAllocator*.
    /// </summary>
    internal static unsafe JoinAllocator* JoinHandleToAllocator(NativeBlock24Slot46* r)
    {
        return (JoinAllocator*)r;
    }

    /// <summary>
    /// Same result as JoinHandleToAllocator.
    /// </summary>
    internal static unsafe JoinAllocator* ViewJoinHandleAsAllocator(NativeBlock24Slot46* r)
    {
        return (JoinAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseJoinHandle(NativeBlock24Slot46* r, JoinAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyJoinHandle(NativeBlock24Slot46* r, JoinAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe UnicodeAllocator* CopyUnicodeAllocator(UnicodeAllocator* r, UnicodeAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcUnicodeString*.
    /// </summary>
    internal static unsafe OgdcUnicodeString** AsUnicodeHandle(NativeBlock24Slot53* r)
    {
        return (OgdcUnicodeString**)r;
    }

    /// <summary>
    /// Identical to AsUnicodeHandle.
    /// </summary>
    internal static unsafe OgdcUnicodeString** ViewAsUnicodeHandle(NativeBlock24Slot53* r)
    {
        return (OgdcUnicodeString**)r;
    }

    /// <summary>
    /// Slot53 address as UnicodeAllocator*.
    /// </summary>
    internal static unsafe UnicodeAllocator* UnicodeHandleToAllocator(NativeBlock24Slot53* r)
    {
        return (UnicodeAllocator*)r;
    }

    /// <summary>
    /// Same as UnicodeHandleToAllocator.
    /// </summary>
    internal static unsafe UnicodeAllocator* ViewUnicodeHandleAsAllocator(NativeBlock24Slot53* r)
    {
        return (UnicodeAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseUnicodeHandle(NativeBlock24Slot53* r, UnicodeAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyUnicodeHandle(NativeBlock24Slot53* r, UnicodeAllocator* _Al)
    {
    }

    /// <summary>
    /// Copies exactly the first 8 bytes of the iterator into t and returns t; anything past those 8
    /// bytes in either block is left as it was.
    /// </summary>
    internal static unsafe NativeBlock8Slot119* CopyIteratorState(IteratorHandle* r, NativeBlock8Slot119* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Forwards r and _Val unchanged to rqf; this method checks neither pointer, so a null _Val
    /// reaches rqf as null.
    /// </summary>
    internal static unsafe void StoreUnicodeString(IteratorHandle* r, OgdcUnicodeString* _Val)
    {
        rqf(r, _Val);
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe Point2DAllocator* CopyPoint2DAllocator(Point2DAllocator* r, Point2DAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an OgdcPoint2D*.
    /// </summary>
    internal static unsafe OgdcPoint2D** AsPoint2DHandle(NativeBlock24Slot49* r)
    {
        return (OgdcPoint2D**)r;
    }

    /// <summary>
    /// Same pointer as AsPoint2DHandle.
    /// </summary>
    internal static unsafe OgdcPoint2D** ViewAsPoint2DHandle(NativeBlock24Slot49* r)
    {
        return (OgdcPoint2D**)r;
    }

    /// <summary>
    /// Slot49 address viewed as Point2DAllocator*.
    /// </summary>
    internal static unsafe Point2DAllocator* Point2DHandleToAllocator(NativeBlock24Slot49* r)
    {
        return (Point2DAllocator*)r;
    }

    /// <summary>
    /// Same result as Point2DHandleToAllocator.
    /// </summary>
    internal static unsafe Point2DAllocator* ViewPoint2DHandleAsAllocator(NativeBlock24Slot49* r)
    {
        return (Point2DAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleasePoint2DHandle(NativeBlock24Slot49* r, Point2DAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyPoint2DHandle(NativeBlock24Slot49* r, Point2DAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe ItemAdapter* CopyRawAllocator(ItemAdapter* r, ItemAdapter* _Al)
    {
        return r;
    }

    /// <summary>
    /// The raw handle retyped as an ItemAdapter* at the same address.
    /// </summary>
    internal static unsafe ItemAdapter* RawHandleToAllocator(RawHandle* r)
    {
        return (ItemAdapter*)r;
    }

    /// <summary>
    /// Same result as RawHandleToAllocator.
    /// </summary>
    internal static unsafe ItemAdapter* ViewRawHandleAsAllocator(RawHandle* r)
    {
        return (ItemAdapter*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseRawHandle(RawHandle* r, ItemAdapter* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyRawHandle(RawHandle* r, ItemAdapter* _Al)
    {
    }

    /// <summary>
    /// Takes the first 8 bytes of r as an address and hands it to delete with a size argument of
    /// 24; r must point at a handle whose leading value came from a matching allocation.
    /// </summary>
    internal static unsafe void FreeRawBuffer(RawHandle* r)
    {
        delete((void*)(*(long*)r), 24uL);
    }

    /// <summary>
    /// Passes the holder straight to rra and does nothing else.
    /// </summary>
    internal static unsafe void ReleaseIteratorHolder(IteratorHolder* r)
    {
        rra(r);
    }

    /// <summary>
    /// Same 8-byte copy as CopyIteratorState, but from an IteratorHolder into a ListNodeLink; t is
    /// returned.
    /// </summary>
    internal static unsafe ListNodeLink* CopyNzIteratorState(IteratorHolder* r, ListNodeLink* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe AabAllocator* CopyAabAllocator(AabAllocator* r, AabAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// The handle's address retyped as its allocator.
    /// </summary>
    internal static unsafe AabAllocator* AabHandleToAllocator(AabHandle* r)
    {
        return (AabAllocator*)r;
    }

    /// <summary>
    /// vxp gets the allocator view of r and the long held in r's first 8 bytes.
    /// </summary>
    internal static unsafe void FreeAabHandle(AabHandle* r)
    {
        vxp((AabAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// ForwardListBase copy-assign: tfg on r, then voa with r and _Right; nothing runs when they
    /// are the same object, and r is returned.
    /// </summary>
    internal static unsafe ForwardListBase* AssignForwardListBase(ForwardListBase* r, ForwardListBase* _Right)
    {
        if (r != _Right)
        {
            tfg(r);
            // The tag has no fields to assign; only its type reaches voa.
            ForwardListBase._Copy_tag t;
            voa(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe AaeAllocator* CopyAaeAllocator(AaeAllocator* r, AaeAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Same address viewed as AaeAllocator*.
    /// </summary>
    internal static unsafe AaeAllocator* AaeHandleToAllocator(AaeHandle* r)
    {
        return (AaeAllocator*)r;
    }

    /// <summary>
    /// vxv gets the allocator view plus the first 8 bytes of r read as a long.
    /// </summary>
    internal static unsafe void FreeAaeHandle(AaeHandle* r)
    {
        vxv((AaeAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// VectorBase copy-assign: tft on r, then vog with r and _Right, both skipped on
    /// self-assignment.
    /// </summary>
    internal static unsafe VectorBase* AssignVectorBase(VectorBase* r, VectorBase* _Right)
    {
        if (r != _Right)
        {
            tft(r);
            // The tag has no fields to assign; only its type is passed on.
            VectorBase._Copy_tag t;
            vog(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe AahAllocator* CopyAahAllocator(AahAllocator* r, AahAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Same address viewed as AahAllocator*.
    /// </summary>
    internal static unsafe AahAllocator* AahHandleToAllocator(AahHandle* r)
    {
        return (AahAllocator*)r;
    }

    /// <summary>
    /// vyb gets the allocator view and the leading long of r.
    /// </summary>
    internal static unsafe void FreeAahHandle(AahHandle* r)
    {
        vyb((AahAllocator*)r, *(long*)r);
    }

    /// <summary>
    /// SortedBase copy-assign: tgg on r, then vom with r and _Right, both skipped when r equals
    /// _Right.
    /// </summary>
    internal static unsafe SortedBase* AssignSortedBase(SortedBase* r, SortedBase* _Right)
    {
        if (r != _Right)
        {
            tgg(r);
            // The tag has no fields to assign; only its type reaches vom.
            SortedBase._Copy_tag t;
            vom(r, _Right, t);
        }
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe AakAllocator* CopyAakAllocator(AakAllocator* r, AakAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Three-level cast: one dereference reads the slot's first 8 bytes as a UGThreadEx**.
    /// </summary>
    internal static unsafe UGThreadEx*** AsThreadExHandle(NativeBlock24Slot100* r)
    {
        return (UGThreadEx***)r;
    }

    /// <summary>
    /// Identical to AsThreadExHandle.
    /// </summary>
    internal static unsafe UGThreadEx*** ViewAsThreadExHandle(NativeBlock24Slot100* r)
    {
        return (UGThreadEx***)r;
    }

    /// <summary>
    /// Slot100 address viewed as AakAllocator*, overlapping the element view.
    /// </summary>
    internal static unsafe AakAllocator* ThreadExHandleToAllocator(NativeBlock24Slot100* r)
    {
        return (AakAllocator*)r;
    }

    /// <summary>
    /// Same as ThreadExHandleToAllocator.
    /// </summary>
    internal static unsafe AakAllocator* ViewThreadExHandleAsAllocator(NativeBlock24Slot100* r)
    {
        return (AakAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseThreadExHandle(NativeBlock24Slot100* r, AakAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyThreadExHandle(NativeBlock24Slot100* r, AakAllocator* _Al)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe IntAllocator* CopyIntAllocator(IntAllocator* r, IntAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as an int*, the start of the int values.
    /// </summary>
    internal static unsafe int** AsIntPointerHandle(NativeBlock24Slot110* r)
    {
        return (int**)r;
    }

    /// <summary>
    /// Same pointer as AsIntPointerHandle.
    /// </summary>
    internal static unsafe int** ViewAsIntPointerHandle(NativeBlock24Slot110* r)
    {
        return (int**)r;
    }

    /// <summary>
    /// Slot110 address as IntAllocator*.
    /// </summary>
    internal static unsafe IntAllocator* IntHandleToAllocator(NativeBlock24Slot110* r)
    {
        return (IntAllocator*)r;
    }

    /// <summary>
    /// Same result as IntHandleToAllocator.
    /// </summary>
    internal static unsafe IntAllocator* ViewIntHandleAsAllocator(NativeBlock24Slot110* r)
    {
        return (IntAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseIntHandle(NativeBlock24Slot110* r, IntAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyIntHandle(NativeBlock24Slot110* r, IntAllocator* _Al)
    {
    }

    /// <summary>
    /// Copies only the first 8 bytes of the Block24_40 into t and returns t.
    /// </summary>
    internal static unsafe NativeBlock8Slot125* CopyObIteratorState(Block24_40* r, NativeBlock8Slot125* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Points r at the Block24_40 by storing _This's address in r's first 8 bytes; InitNodeIterator
    /// does the same for Block24_14.
    /// </summary>
    internal static unsafe Block8_02* InitQIterator(Block8_02* r, Block24_40* _This)
    {
        *(long*)r = (long)_This;
        return r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe DoubleAllocator* CopyDoubleAllocator(DoubleAllocator* r, DoubleAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a double*.
    /// </summary>
    internal static unsafe double** AsDoublePointerHandle(NativeBlock24Slot107* r)
    {
        return (double**)r;
    }

    /// <summary>
    /// Identical to AsDoublePointerHandle.
    /// </summary>
    internal static unsafe double** ViewAsDoublePointerHandle(NativeBlock24Slot107* r)
    {
        return (double**)r;
    }

    /// <summary>
    /// Slot107 address viewed as DoubleAllocator*.
    /// </summary>
    internal static unsafe DoubleAllocator* DoubleHandleToAllocator(NativeBlock24Slot107* r)
    {
        return (DoubleAllocator*)r;
    }

    /// <summary>
    /// Same as DoubleHandleToAllocator.
    /// </summary>
    internal static unsafe DoubleAllocator* ViewDoubleHandleAsAllocator(NativeBlock24Slot107* r)
    {
        return (DoubleAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseDoubleHandle(NativeBlock24Slot107* r, DoubleAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyDoubleHandle(NativeBlock24Slot107* r, DoubleAllocator* _Al)
    {
    }

    /// <summary>
    /// Copies the first 8 bytes of the Block24_37 into t and returns t; the remaining bytes are not
    /// read.
    /// </summary>
    internal static unsafe NativeBlock8Slot124* CopyOcIteratorState(Block24_37* r, NativeBlock8Slot124* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe UintAllocator* CopyUintAllocator(UintAllocator* r, UintAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Dereferencing once reads the slot's first 8 bytes as a uint*.
    /// </summary>
    internal static unsafe uint** AsUintPointerHandle(NativeBlock24Slot117* r)
    {
        return (uint**)r;
    }

    /// <summary>
    /// Same pointer as AsUintPointerHandle.
    /// </summary>
    internal static unsafe uint** ViewAsUintPointerHandle(NativeBlock24Slot117* r)
    {
        return (uint**)r;
    }

    /// <summary>
    /// Slot117 address as UintAllocator*.
    /// </summary>
    internal static unsafe UintAllocator* UintHandleToAllocator(NativeBlock24Slot117* r)
    {
        return (UintAllocator*)r;
    }

    /// <summary>
    /// Same result as UintHandleToAllocator.
    /// </summary>
    internal static unsafe UintAllocator* ViewUintHandleAsAllocator(NativeBlock24Slot117* r)
    {
        return (UintAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseUintHandle(NativeBlock24Slot117* r, UintAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyUintHandle(NativeBlock24Slot117* r, UintAllocator* _Al)
    {
    }

    /// <summary>
    /// Reads the block's first 8 bytes as a long and returns that value as a byte*. After
    /// CopyOeToBt, this yields the leading value of the source Block24_46.
    /// </summary>
    internal static unsafe byte* ReadBtPointer(NativeBlock8Slot127* r)
    {
        return (byte*)*(long*)r;
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe BytePointerAllocator* CopyBytePointerAllocator(BytePointerAllocator* r, BytePointerAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Two-level cast: one dereference reads the slot's first 8 bytes as a byte* to the bytes
    /// themselves.
    /// </summary>
    internal static unsafe byte** AsBytePointerHandle(NativeBlock24Slot116* r)
    {
        return (byte**)r;
    }

    /// <summary>
    /// Identical to AsBytePointerHandle.
    /// </summary>
    internal static unsafe byte** ViewAsBytePointerHandle(NativeBlock24Slot116* r)
    {
        return (byte**)r;
    }

    /// <summary>
    /// Slot116 address viewed as BytePointerAllocator*.
    /// </summary>
    internal static unsafe BytePointerAllocator* BytePointerHandleToAllocator(NativeBlock24Slot116* r)
    {
        return (BytePointerAllocator*)r;
    }

    /// <summary>
    /// Same as BytePointerHandleToAllocator.
    /// </summary>
    internal static unsafe BytePointerAllocator* ViewBytePointerHandleAsAllocator(NativeBlock24Slot116* r)
    {
        return (BytePointerAllocator*)r;
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void ReleaseBytePointerHandle(NativeBlock24Slot116* r, BytePointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Empty body.
    /// </summary>
    internal static unsafe void DestroyBytePointerHandle(NativeBlock24Slot116* r, BytePointerAllocator* _Al)
    {
    }

    /// <summary>
    /// Copies the first 8 bytes of the Block24_46 into t so ReadBtPointer can read them back as a
    /// byte*; t is returned.
    /// </summary>
    internal static unsafe NativeBlock8Slot127* CopyOeToBt(Block24_46* r, NativeBlock8Slot127* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Makes the same 8-byte copy as CopyOeToBt but into a DuState, so both targets end up holding
    /// the same leading value.
    /// </summary>
    internal static unsafe DuState* CopyOeToDu(Block24_46* r, DuState* t)
    {
        *(long*)t = *(long*)r;
        return t;
    }

    /// <summary>
    /// Stores the Block24_46's address in r's first 8 bytes and returns r, as the other
    /// Init*Iterator methods do for their own block types.
    /// </summary>
    internal static unsafe Block8_01* InitPtIterator(Block8_01* r, Block24_46* _This)
    {
        *(long*)r = (long)_This;
        return r;
    }

    /// <summary>
    /// Empty body; the block is left unchanged.
    /// </summary>
    internal static unsafe void ResetBxtyBlock(pw.BxtyBlock* r)
    {
    }

    /// <summary>
    /// Returns r and never reads _Al.
    /// </summary>
    internal static unsafe AbbAllocator* CopyAbbAllocator(AbbAllocator* r, AbbAllocator* _Al)
    {
        return r;
    }

    /// <summary>
    /// Retypes the PnHandle address as a pw* without reading memory.
    /// </summary>
    internal static unsafe pw* AsPwHandle(PnHandle* r)
    {
        return (pw*)r;
    }

    /// <summary>
    /// Same pointer as AsPwHandle.
    /// </summary>
    internal static unsafe pw* ViewAsPwHandle(PnHandle* r)
    {
        return (pw*)r;
    }

    /// <summary>
    /// The PnHandle address viewed as an AbbAllocator*, overlapping the pw view at offset zero.
    /// </summary>
    internal static unsafe AbbAllocator* PnHandleToAbbAllocator(PnHandle* r)
    {
        return (AbbAllocator*)r;
    }

    /// <summary>
    /// Same result as PnHandleToAbbAllocator.
    /// </summary>
    internal static unsafe AbbAllocator* ViewPnHandleAsAbbAllocator(PnHandle* r)
    {
        return (AbbAllocator*)r;
    }

    /// <summary>
    /// Empty body; the handle is not modified.
    /// </summary>
    internal static unsafe void ResetPnHandle(PnHandle* r)
    {
    }

    /// <summary>
    /// Ignores r and always returns 9223372036854775807, which is also long.MaxValue, so casting
    /// the result to long leaves its value unchanged.
    /// </summary>
    internal static unsafe ulong MaxUlongValue(MaxValueHolder* r)
    {
        return 9223372036854775807uL;
    }

    /// <summary>
    /// Returns whichever pointer refers to the larger value, comparing the values and not the
    /// addresses. On a tie the &gt;= picks _Left: with 5 and 5 the result is _Left; with 3 and 7 it
    /// is _Right. Both pointers are dereferenced, so neither may be null.
    /// </summary>
    internal static unsafe ulong* MaxOfUlongPointers(ulong* _Left, ulong* _Right)
    {
        return (*_Left >= *_Right) ? _Left : _Right;
    }
}
