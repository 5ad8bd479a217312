/*
 * Module1 is a partial class of static helpers over native pointers. It holds functions that
 * return their pointer argument unchanged, comparisons that return true whatever they are given,
 * swaps that exchange two pointer slots, methods with empty bodies that take a holder and a
 * pointer, wrappers that pass a pointer on to ReleaseUnicodeString as an OgdcUnicodeString*, and
 * typed array allocators. Every allocator follows one path: a zero count returns null without
 * allocating. A count above floor(ulong.MaxValue / element size) skips allocation. Otherwise @new
 * is asked for count * size bytes, and any failure calls ReportAllocationFailure and returns null.
 * No fields or shared state are involved, and no method here depends on another being called
 * first.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns the given pointer as it is; the pointer is never dereferenced, so null or any other
    /// value comes back unchanged.
    /// </summary>
    internal unsafe static NativeLayout.YbInfoContainer* PassThroughPointer1(NativeLayout.YbInfoContainer* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// U1 makes the bool cross a native boundary as a single byte, 1 for true and 0 for false,
    /// instead of the default four-byte form.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualPointers1(NativeLayout.XtInfoLimits* _Left, NativeLayout.XtInfoLimits* _Right)
    {
        // Neither pointer is read, so the result is true for null, equal or distinct arguments
        // alike.
        return true;
    }

    /// <summary>
    /// Exchanges the pointers stored in two slots. Both arguments must address writable slots. If
    /// the same slot is passed twice, the three assignments leave its value as it was.
    /// </summary>
    internal unsafe static void SwapPointerValues1(OGDC.OgdcRecordD* *_Left, OGDC.OgdcRecordD* *_Right)
    {
        // The left value is kept before it is overwritten. Otherwise both slots would end up
        // holding the right pointer. For example, with left = A and right = B, saved = A, then
        // left = B, then right = A.
        OGDC.OgdcRecordD* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal unsafe static NativeLayout.YdInfoContainer* PassThroughPointer2(NativeLayout.YdInfoContainer* _Arg)
    {
        // An identity mapping: the argument is returned without any read through it.
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualPointers2(NativeLayout.XuInfoLimits* _Left, NativeLayout.XuInfoLimits* _Right)
    {
        // Returns true without comparing, so two different XuInfoLimits addresses still count as a
        // match.
        return true;
    }

    internal unsafe static void SwapPointerValues2(OGDC.OgdcRecordE* *_Left, OGDC.OgdcRecordE* *_Right)
    {
        // Same three-step exchange as the OgdcRecordD variant, here on OgdcRecordE pointer slots.
        OGDC.OgdcRecordE* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal unsafe static NativeLayout.XtInfoContainer* PassThroughPointer3(NativeLayout.XtInfoContainer* _Arg)
    {
        // Returns its argument; a null XtInfoContainer pointer comes back as null.
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualPointers3(NativeLayout.TagVRPInfoLimits* _Left, NativeLayout.TagVRPInfoLimits* _Right)
    {
        // The answer never depends on the two tagVRPInfo limit pointers, which are not read.
        return true;
    }

    internal unsafe static void SwapPointerValues3(UGC.tagVRPInfo* *_Left, UGC.tagVRPInfo* *_Right)
    {
        // Swaps two tagVRPInfo pointers through their slots; only the slot contents change, never
        // the objects they point to.
        UGC.tagVRPInfo* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal unsafe static NativeLayout.NativeBlock76* PassThroughPointer4(NativeLayout.NativeBlock76* _Arg)
    {
        // Returns the NativeBlock76 pointer unchanged.
        return _Arg;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AlwaysEqualPointers4(NativeLayout.GroupInfoTraits* _Left, NativeLayout.GroupInfoTraits* _Right)
    {
        // Yields true for every pair of GroupInfoTraits pointers, null included.
        return true;
    }

    internal unsafe static void SwapPointerValues4(UGC.tagUGGroupInfo* *_Left, UGC.tagUGGroupInfo* *_Right)
    {
        // After this runs, *_Left holds the old *_Right and *_Right holds the old *_Left; the
        // temporary keeps the first value alive across the overwrite.
        UGC.tagUGGroupInfo* saved = *_Left;
        *_Left = *_Right;
        *_Right = saved;
    }

    internal unsafe static NativeLayout.NativeBlock73* PassThroughPointer5(NativeLayout.NativeBlock73* _Arg)
    {
        // Returns the NativeBlock73 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// The body is empty: the first and last slots and the holder are not read or written, so a
    /// call changes nothing in the range.
    /// </summary>
    internal unsafe static void ReleaseTurnCostRange(UGC.UGTurnCost* *_First, UGC.UGTurnCost* *_Last, NativeLayout.TurnCostPtrHolder* _Al)
    {
    }

    internal unsafe static char* AllocateCharBuffer(ulong _Count, char* typeHint)
    {
        void* block = null;
        // An empty request returns null before @new is reached, so a zero count neither allocates
        // nor reports a failure.
        if (_Count == 0)
        {
            return null;
        }
        // The limit is floor(ulong.MaxValue / 2), so _Count * 2 cannot wrap around. A count of
        // 2^63 would otherwise multiply to 0 in ulong arithmetic.
        if (_Count <= 9223372036854775807ul)
        {
            block = @new(_Count * 2);
            if (block != null)
            {
                return (char*)block;
            }
        }
        // Reached when the count exceeds the limit or when @new returns null. Both cases end with
        // the failure report followed by a null return.
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock89* PassThroughPointer6(NativeLayout.NativeBlock89* _Arg)
    {
        // Returns the NativeBlock89 pointer unchanged.
        return _Arg;
    }

    internal unsafe static NativeLayout.NativeBlock80* PassThroughPointer7(NativeLayout.NativeBlock80* _Arg)
    {
        // Returns the NativeBlock80 pointer unchanged.
        return _Arg;
    }

    internal unsafe static NativeLayout.NativeBlock02* PassThroughPointer8(NativeLayout.NativeBlock02* _Arg)
    {
        // Returns the NativeBlock02 pointer unchanged.
        return _Arg;
    }

    internal unsafe static NativeLayout.NativeBlock07* PassThroughPointer9(NativeLayout.NativeBlock07* _Arg)
    {
        // Returns the NativeBlock07 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// Builds an array of UGOORMasterBase pointers at 8 bytes per slot; 4 slots request 32 bytes.
    /// </summary>
    internal unsafe static UGC.UGOORMasterBase* *AllocateUGOORMasterBaseArray(ulong _Count, UGC.UGOORMasterBase* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // This bound equals floor(ulong.MaxValue / 8) = 2^61 - 1, the largest count whose byte
        // total still fits in 64 bits.
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGOORMasterBase* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer array for UGDynSegInfo at 8 bytes per entry. A count of 0 gives null; a count of 3
    /// requests 24 bytes.
    /// </summary>
    internal unsafe static UGC.UGDynSegInfo* *AllocateUGDynSegInfoArray(ulong _Count, UGC.UGDynSegInfo* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGDynSegInfo* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqc* PassThroughPointer10(NativeLayout.bqc* _Val)
    {
        // Returns the bqc pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body: neither the holder nor _Ptr is touched.
    /// </summary>
    internal unsafe static void InitializeSlot1(NativeLayout.AllocHolderAgg* holder, NativeLayout.bqc* _Ptr)
    {
    }

    internal unsafe static UGC.UGDataset* *AllocateUGDatasetArray(ulong _Count, UGC.UGDataset* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGDataset* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Each UGTimeCondition element is taken as 200 bytes, so 5 elements request 1000 bytes.
    /// </summary>
    internal unsafe static UGC.UGTimeCondition* AllocateUGTimeConditionArray(ulong _Count, UGC.UGTimeCondition* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(18446744073709551615 / 200) = 92233720368547758. At that count the product is
        // 18446744073709551600, which still fits in a ulong.
        if (_Count <= 92233720368547758ul)
        {
            block = @new(_Count * 200);
            if (block != null)
            {
                return (UGC.UGTimeCondition*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Allocates _Count 64-bit integers; 16 values request 128 bytes.
    /// </summary>
    internal unsafe static long* AllocateInt64Array(ulong _Count, long* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (long*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer array for UGGeometry objects at 8 bytes per slot; the slot contents are not set
    /// here.
    /// </summary>
    internal unsafe static UGC.UGGeometry* *AllocateUGGeometryArray(ulong _Count, UGC.UGGeometry* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGGeometry* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Returns the NativeBlock36 pointer unchanged.
    /// </summary>
    internal unsafe static NativeLayout.NativeBlock36* PassThroughPointer11(NativeLayout.NativeBlock36* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates UGModifyFieldInfo pointer slots; 2 slots request 16 bytes.
    /// </summary>
    internal unsafe static UGC.UGModifyFieldInfo* *AllocateUGModifyFieldInfoArray(ulong _Count, UGC.UGModifyFieldInfo* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGModifyFieldInfo* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static UGC.UGFeature* *AllocateUGFeatureArray(ulong _Count, UGC.UGFeature* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGFeature* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Allocates UGModifyInfo pointer slots; the zero, over-limit and null-block cases follow the
    /// same three exits as the other allocators.
    /// </summary>
    internal unsafe static UGC.UGModifyInfo* *AllocateUGModifyInfoArray(ulong _Count, UGC.UGModifyInfo* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGModifyInfo* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqd* PassThroughPointer12(NativeLayout.bqd* _Val)
    {
        // Returns the bqd pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// The holder is not read. _Ptr is reinterpreted as an OgdcUnicodeString* and handed to
    /// ReleaseUnicodeString, so it must address such a string.
    /// </summary>
    internal unsafe static void ReleaseUnicodeStringTarget1(NativeLayout.AllocHolderAhs* holder, NativeLayout.bqd* _Ptr)
    {
        ReleaseUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// UGBulkAddInfo elements are taken as 36 bytes; 10 elements request 360 bytes.
    /// </summary>
    internal unsafe static UGC.UGBulkAddInfo* AllocateUGBulkAddInfoArray(ulong _Count, UGC.UGBulkAddInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 36) = 512409557603043100, since 36 times that count is
        // 18446744073709551600.
        if (_Count <= 512409557603043100ul)
        {
            block = @new(_Count * 36);
            if (block != null)
            {
                return (UGC.UGBulkAddInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// OgdcRect2D elements are taken as 32 bytes; 3 rectangles request 96 bytes.
    /// </summary>
    internal unsafe static OGDC.OgdcRect2D* AllocateOgdcRect2DArray(ulong _Count, OGDC.OgdcRect2D* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // 2^59 - 1 is floor(ulong.MaxValue / 32), the largest count that multiplies by 32 without
        // overflow.
        if (_Count <= 576460752303423487ul)
        {
            block = @new(_Count * 32);
            if (block != null)
            {
                return (OGDC.OgdcRect2D*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Allocates slots for adz pointers at 8 bytes each.
    /// </summary>
    internal unsafe static OGDC.adz* *AllocateOgdcPointerArray1(ulong _Count, OGDC.adz* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (OGDC.adz* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqe* PassThroughPointer13(NativeLayout.bqe* _Val)
    {
        // Returns the bqe pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body; the call has no effect on the holder or the pointer.
    /// </summary>
    internal unsafe static void InitializeSlot2(NativeLayout.AllocHolderAik* holder, NativeLayout.bqe* _Ptr)
    {
    }

    internal unsafe static NativeLayout.bqf* PassThroughPointer14(NativeLayout.bqf* _Val)
    {
        // Returns the bqf pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body; neither argument is read.
    /// </summary>
    internal unsafe static void InitializeSlot3(NativeLayout.AllocHolderAin* holder, NativeLayout.bqf* _Ptr)
    {
    }

    /// <summary>
    /// UGLogItem elements are taken as 224 bytes; 4 items request 896 bytes.
    /// </summary>
    internal unsafe static UGC.UGLogItem* AllocateUGLogItemArray(ulong _Count, UGC.UGLogItem* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 224) = 82351536043346212 keeps the 224-byte product within 64
        // bits.
        if (_Count <= 82351536043346212ul)
        {
            block = @new(_Count * 224);
            if (block != null)
            {
                return (UGC.UGLogItem*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqg* PassThroughPointer15(NativeLayout.bqg* _Val)
    {
        // Returns the bqg pointer unchanged.
        return _Val;
    }

    internal unsafe static NativeLayout.bqh* PassThroughPointer16(NativeLayout.bqh* _Val)
    {
        // Returns the bqh pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body; neither argument is read.
    /// </summary>
    internal unsafe static void InitializeSlot4(NativeLayout.aiz* holder, NativeLayout.bqh* _Ptr)
    {
    }

    internal unsafe static NativeLayout.bqb* PassThroughPointer17(NativeLayout.bqb* _Val)
    {
        // Returns the bqb pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Passes _Ptr to ReleaseUnicodeString as an OgdcUnicodeString*; the holder plays no part.
    /// </summary>
    internal unsafe static void ReleaseUnicodeStringTarget2(NativeLayout.AllocHolderAft* holder, NativeLayout.bqb* _Ptr)
    {
        ReleaseUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// UGDBRTreeNodeItem elements at 32 bytes each; 8 items request 256 bytes.
    /// </summary>
    internal unsafe static UGC.UGDBRTreeNodeItem* AllocateUGDBRTreeNodeItemArray(ulong _Count, UGC.UGDBRTreeNodeItem* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 576460752303423487ul)
        {
            block = @new(_Count * 32);
            if (block != null)
            {
                return (UGC.UGDBRTreeNodeItem*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGDatasetInfo is the largest element here at 576 bytes. Two elements request 1152 bytes, and
    /// the count cap drops to 32025597350190193.
    /// </summary>
    internal unsafe static UGC.UGDatasetInfo* AllocateUGDatasetInfoArray(ulong _Count, UGC.UGDatasetInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 32025597350190193ul)
        {
            block = @new(_Count * 576);
            if (block != null)
            {
                return (UGC.UGDatasetInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGMaybeItem elements at 40 bytes; 5 items request 200 bytes.
    /// </summary>
    internal unsafe static UGC.UGMaybeItem* AllocateUGMaybeItemArray(ulong _Count, UGC.UGMaybeItem* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 40) = 461168601842738790.
        if (_Count <= 461168601842738790ul)
        {
            block = @new(_Count * 40);
            if (block != null)
            {
                return (UGC.UGMaybeItem*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGDatasetVector objects, 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGDatasetVector* *AllocateUGDatasetVectorArray(ulong _Count, UGC.UGDatasetVector* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGDatasetVector* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGDataSource objects, 8 bytes each; a zero count returns null with no
    /// report.
    /// </summary>
    internal unsafe static UGC.UGDataSource* *AllocateUGDataSourceArray(ulong _Count, UGC.UGDataSource* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGDataSource* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGRecordset objects, 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGRecordset* *AllocateUGRecordsetArray(ulong _Count, UGC.UGRecordset* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGRecordset* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// ValidDataHistory elements at 16 bytes; 6 entries request 96 bytes.
    /// </summary>
    internal unsafe static UGC.ValidDataHistory* AllocateValidDataHistoryArray(ulong _Count, UGC.ValidDataHistory* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // 2^60 - 1 is floor(ulong.MaxValue / 16).
        if (_Count <= 1152921504606846975ul)
        {
            block = @new(_Count * 16);
            if (block != null)
            {
                return (UGC.ValidDataHistory*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock03* PassThroughPointer18(NativeLayout.NativeBlock03* _Arg)
    {
        // Returns the NativeBlock03 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// OgdcPoint3D elements at 24 bytes each; 1000 points request 24000 bytes.
    /// </summary>
    internal unsafe static OGDC.OgdcPoint3D* AllocateOgdcPoint3DArray(ulong _Count, OGDC.OgdcPoint3D* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 24) = 768614336404564650.
        if (_Count <= 768614336404564650ul)
        {
            block = @new(_Count * 24);
            if (block != null)
            {
                return (OGDC.OgdcPoint3D*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// OgdcBandInfo elements at 280 bytes; 3 bands request 840 bytes.
    /// </summary>
    internal unsafe static OGDC.OgdcBandInfo* AllocateOgdcBandInfoArray(ulong _Count, OGDC.OgdcBandInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 65881228834676970ul)
        {
            block = @new(_Count * 280);
            if (block != null)
            {
                return (OGDC.OgdcBandInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGBandInfo elements at 376 bytes; 3 bands request 1128 bytes, compared with 840 for the
    /// OgdcBandInfo variant.
    /// </summary>
    internal unsafe static UGC.UGBandInfo* AllocateUGBandInfoArray(ulong _Count, UGC.UGBandInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // 376 * 49060489557738169 = 18446744073709551544, the last multiple of 376 that fits in a
        // ulong.
        if (_Count <= 49060489557738169ul)
        {
            block = @new(_Count * 376);
            if (block != null)
            {
                return (UGC.UGBandInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock38* PassThroughPointer19(NativeLayout.NativeBlock38* _Arg)
    {
        // Returns the NativeBlock38 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// UGNetCDFDim elements at 88 bytes; 4 dimensions request 352 bytes.
    /// </summary>
    internal unsafe static UGC.UGNetCDFDim* AllocateUGNetCDFDimArray(ulong _Count, UGC.UGNetCDFDim* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 209622091746699450ul)
        {
            block = @new(_Count * 88);
            if (block != null)
            {
                return (UGC.UGNetCDFDim*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqj* PassThroughPointer20(NativeLayout.bqj* _Val)
    {
        // Returns the bqj pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Passes _Ptr to ReleaseUnicodeString as an OgdcUnicodeString*; the holder is not used.
    /// </summary>
    internal unsafe static void ReleaseUnicodeStringTarget3(NativeLayout.bot* holder, NativeLayout.bqj* _Ptr)
    {
        ReleaseUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// UGPaletteEntry elements at 4 bytes; a 256-entry palette requests 1024 bytes.
    /// </summary>
    internal unsafe static UGC.UGPalette.UGPaletteEntry* AllocateUGPaletteEntryArray(ulong _Count, UGC.UGPalette.UGPaletteEntry* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // 2^62 - 1 is floor(ulong.MaxValue / 4).
        if (_Count <= 4611686018427387903ul)
        {
            block = @new(_Count * 4);
            if (block != null)
            {
                return (UGC.UGPalette.UGPaletteEntry*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for OgdcRasterBlock objects at 8 bytes each.
    /// </summary>
    internal unsafe static OGDC.OgdcRasterBlock* *AllocateOgdcRasterBlockArray(ulong _Count, OGDC.OgdcRasterBlock* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (OGDC.OgdcRasterBlock* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqk* PassThroughPointer21(NativeLayout.bqk* _Val)
    {
        // Returns the bqk pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// UGImgBlocksManager elements are taken as 224 bytes, the same size and cap as UGLogItem.
    /// </summary>
    internal unsafe static UGC.UGImgBlocksManager* AllocateUGImgBlocksManagerArray(ulong _Count, UGC.UGImgBlocksManager* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 82351536043346212ul)
        {
            block = @new(_Count * 224);
            if (block != null)
            {
                return (UGC.UGImgBlocksManager*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bql* PassThroughPointer22(NativeLayout.bql* _Val)
    {
        // Returns the bql pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body; the call leaves both arguments untouched.
    /// </summary>
    internal unsafe static void InitializeSlot5(NativeLayout.amb* holder, NativeLayout.bql* _Ptr)
    {
    }

    /// <summary>
    /// Pointer slots for UGOpenedImagePlugin objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGOpenedImagePlugin* *AllocateUGOpenedImagePluginArray(ulong _Count, UGC.UGOpenedImagePlugin* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGOpenedImagePlugin* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.bqm* PassThroughPointer23(NativeLayout.bqm* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty body; neither argument is read.
    /// </summary>
    internal unsafe static void InitializeSlot6(NativeLayout.amj* holder, NativeLayout.bqm* _Ptr)
    {
    }

    /// <summary>
    /// RasterCollectionErrorInfo elements at 192 bytes; 2 entries request 384 bytes.
    /// </summary>
    internal unsafe static UGC.RasterCollectionErrorInfo* AllocateRasterCollectionErrorInfoArray(ulong _Count, UGC.RasterCollectionErrorInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 96076792050570581ul)
        {
            block = @new(_Count * 192);
            if (block != null)
            {
                return (UGC.RasterCollectionErrorInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGTopoDTPricision elements at 16 bytes, capped at 2^60 - 1 like ValidDataHistory.
    /// </summary>
    internal unsafe static UGC.UGTopoDTPricision* AllocateUGTopoDTPricisionArray(ulong _Count, UGC.UGTopoDTPricision* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 1152921504606846975ul)
        {
            block = @new(_Count * 16);
            if (block != null)
            {
                return (UGC.UGTopoDTPricision*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGTopoRule elements at 32 bytes; 10 rules request 320 bytes.
    /// </summary>
    internal unsafe static UGC.UGTopoRule* AllocateUGTopoRuleArray(ulong _Count, UGC.UGTopoRule* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 576460752303423487ul)
        {
            block = @new(_Count * 32);
            if (block != null)
            {
                return (UGC.UGTopoRule*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for OgdcDatasetVector objects at 8 bytes each.
    /// </summary>
    internal unsafe static OGDC.OgdcDatasetVector* *AllocateOgdcDatasetVectorArray(ulong _Count, OGDC.OgdcDatasetVector* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (OGDC.OgdcDatasetVector* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGRelRule elements at 36 bytes, sharing the UGBulkAddInfo cap of 512409557603043100.
    /// </summary>
    internal unsafe static UGC.UGRelRule* AllocateUGRelRuleArray(ulong _Count, UGC.UGRelRule* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 512409557603043100ul)
        {
            block = @new(_Count * 36);
            if (block != null)
            {
                return (UGC.UGRelRule*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGDDRMasterBase objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGDDRMasterBase* *AllocateUGDDRMasterBaseArray(ulong _Count, UGC.UGDDRMasterBase* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGDDRMasterBase* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Each AnyAllocator element is taken as 48 bytes; 3 elements request 144 bytes.
    /// </summary>
    internal unsafe static NativeLayout.AnyAllocator* AllocateStdAnyArray(ulong _Count, NativeLayout.AnyAllocator* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 48) = 384307168202282325.
        if (_Count <= 384307168202282325ul)
        {
            block = @new(_Count * 48);
            if (block != null)
            {
                return (NativeLayout.AnyAllocator*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Elements are taken as 8 bytes each, so the returned AogObj* addresses _Count * 8 bytes.
    /// </summary>
    internal unsafe static NativeLayout.AogObj* AllocateStdAogPointerArray(ulong _Count, NativeLayout.AogObj* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (NativeLayout.AogObj*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.brd* PassThroughPointer24(NativeLayout.brd* _Val)
    {
        // Returns the brd pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Empty body; neither argument is read.
    /// </summary>
    internal unsafe static void InitializeSlot7(NativeLayout.aot* holder, NativeLayout.brd* _Ptr)
    {
    }

    internal unsafe static NativeLayout.bri* PassThroughPointer25(NativeLayout.bri* _Val)
    {
        // Returns the bri pointer unchanged.
        return _Val;
    }

    /// <summary>
    /// Passes _Ptr to ReleaseUnicodeString as an OgdcUnicodeString*; the holder is not used.
    /// </summary>
    internal unsafe static void ReleaseUnicodeStringTarget4(NativeLayout.apd* holder, NativeLayout.bri* _Ptr)
    {
        ReleaseUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// Pointer slots for UGTextureData objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGTextureData* *AllocateUGTextureDataArray(ulong _Count, UGC.UGTextureData* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGTextureData* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Allocates 2-byte unsigned values with the same cap as the char buffer; 50 values request 100
    /// bytes.
    /// </summary>
    internal unsafe static ushort* AllocateUInt16Array(ulong _Count, ushort* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 9223372036854775807ul)
        {
            block = @new(_Count * 2);
            if (block != null)
            {
                return (ushort*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGIndexPackage objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGIndexPackage* *AllocateUGIndexPackageArray(ulong _Count, UGC.UGIndexPackage* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGIndexPackage* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGSelectionInfo elements at 80 bytes; 3 entries request 240 bytes.
    /// </summary>
    internal unsafe static UGC.UGSelectionInfo* AllocateUGSelectionInfoArray(ulong _Count, UGC.UGSelectionInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 80) = 230584300921369395.
        if (_Count <= 230584300921369395ul)
        {
            block = @new(_Count * 80);
            if (block != null)
            {
                return (UGC.UGSelectionInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Holds UGAnimationKey pointers at 8 bytes per slot, unlike the next allocator, which holds
    /// the 120-byte keys themselves.
    /// </summary>
    internal unsafe static UGC.UGAnimationKey* *AllocateUGAnimationKeyPointerArray(ulong _Count, UGC.UGAnimationKey* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGAnimationKey* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGAnimationKey elements stored inline at 120 bytes; 4 keys request 480 bytes, compared with
    /// 32 for four pointers.
    /// </summary>
    internal unsafe static UGC.UGAnimationKey* AllocateUGAnimationKeyArray(ulong _Count, UGC.UGAnimationKey* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 120) = 153722867280912930.
        if (_Count <= 153722867280912930ul)
        {
            block = @new(_Count * 120);
            if (block != null)
            {
                return (UGC.UGAnimationKey*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGNodeAnimationListener objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGNodeAnimationListener* *AllocateUGNodeAnimationListenerArray(ulong _Count, UGC.UGNodeAnimationListener* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGNodeAnimationListener* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGNode objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGNode* *AllocateUGNodePointerArray(ulong _Count, UGC.UGNode* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGNode* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// Pointer slots for UGMesh objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGMesh* *AllocateUGMeshPointerArray(ulong _Count, UGC.UGMesh* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGMesh* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock21* PassThroughPointer26(NativeLayout.NativeBlock21* _Arg)
    {
        // Returns the NativeBlock21 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// UGElemInfo elements at 296 bytes; 2 elements request 592 bytes.
    /// </summary>
    internal unsafe static UGC.UGElemInfo* AllocateUGElemInfoArray(ulong _Count, UGC.UGElemInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 296) = 62320081330099836.
        if (_Count <= 62320081330099836ul)
        {
            block = @new(_Count * 296);
            if (block != null)
            {
                return (UGC.UGElemInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// tagNodeInfo elements at 96 bytes; 10 nodes request 960 bytes.
    /// </summary>
    internal unsafe static UGC.tagNodeInfo* AllocateTagNodeInfoArray(ulong _Count, UGC.tagNodeInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 192153584101141162ul)
        {
            block = @new(_Count * 96);
            if (block != null)
            {
                return (UGC.tagNodeInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock67* PassThroughPointer27(NativeLayout.NativeBlock67* _Arg)
    {
        // Returns the NativeBlock67 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// tagProhibit elements at 12 bytes; 5 entries request 60 bytes.
    /// </summary>
    internal unsafe static UGC.tagProhibit* AllocateTagProhibitArray(ulong _Count, UGC.tagProhibit* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 12) = 1537228672809129301.
        if (_Count <= 1537228672809129301ul)
        {
            block = @new(_Count * 12);
            if (block != null)
            {
                return (UGC.tagProhibit*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// tagIndex elements at 8 bytes each, stored inline rather than as pointers.
    /// </summary>
    internal unsafe static UGC.tagIndex* AllocateTagIndexArray(ulong _Count, UGC.tagIndex* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.tagIndex*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock77* PassThroughPointer28(NativeLayout.NativeBlock77* _Arg)
    {
        // Returns the NativeBlock77 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// tagViaInfo elements at 32 bytes; 3 via points request 96 bytes.
    /// </summary>
    internal unsafe static UGC.tagViaInfo* AllocateTagViaInfoArray(ulong _Count, UGC.tagViaInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 576460752303423487ul)
        {
            block = @new(_Count * 32);
            if (block != null)
            {
                return (UGC.tagViaInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock69* PassThroughPointer29(NativeLayout.NativeBlock69* _Arg)
    {
        // Returns the NativeBlock69 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// tagStopInfo elements at 64 bytes; 4 stops request 256 bytes.
    /// </summary>
    internal unsafe static UGC.tagStopInfo* AllocateTagStopInfoArray(ulong _Count, UGC.tagStopInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // 2^58 - 1 is floor(ulong.MaxValue / 64).
        if (_Count <= 288230376151711743ul)
        {
            block = @new(_Count * 64);
            if (block != null)
            {
                return (UGC.tagStopInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock26* PassThroughPointer30(NativeLayout.NativeBlock26* _Arg)
    {
        // Returns the NativeBlock26 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// Pointer slots for UGGeoLine3D objects at 8 bytes each.
    /// </summary>
    internal unsafe static UGC.UGGeoLine3D* *AllocateUGGeoLine3DPointerArray(ulong _Count, UGC.UGGeoLine3D* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.UGGeoLine3D* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock74* PassThroughPointer31(NativeLayout.NativeBlock74* _Arg)
    {
        // Returns the NativeBlock74 pointer unchanged.
        return _Arg;
    }

    /// <summary>
    /// tagUGRelationInfo elements at 72 bytes; 2 entries request 144 bytes.
    /// </summary>
    internal unsafe static UGC.tagUGRelationInfo* AllocateTagUGRelationInfoArray(ulong _Count, UGC.tagUGRelationInfo* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 256204778801521550ul)
        {
            block = @new(_Count * 72);
            if (block != null)
            {
                return (UGC.tagUGRelationInfo*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    /// <summary>
    /// UGBusRouting elements at 232 bytes; 3 entries request 696 bytes.
    /// </summary>
    internal unsafe static UGC.UGBusRouting* AllocateUGBusRoutingArray(ulong _Count, UGC.UGBusRouting* typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        // floor(ulong.MaxValue / 232) = 79511827903920481.
        if (_Count <= 79511827903920481ul)
        {
            block = @new(_Count * 232);
            if (block != null)
            {
                return (UGC.UGBusRouting*)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock75* PassThroughPointer32(NativeLayout.NativeBlock75* _Arg)
    {
        // Returns the NativeBlock75 pointer unchanged.
        return _Arg;
    }

    internal unsafe static UGC.tagUGVehicleInfo* *AllocateTagUGVehicleInfoPointerArray(ulong _Count, UGC.tagUGVehicleInfo* *typeHint)
    {
        void* block = null;
        if (_Count == 0)
        {
            return null;
        }
        if (_Count <= 2305843009213693951ul)
        {
            block = @new(_Count * 8);
            if (block != null)
            {
                return (UGC.tagUGVehicleInfo* *)block;
            }
        }
        ReportAllocationFailure();
        return null;
    }

    internal unsafe static NativeLayout.NativeBlock72* PassThroughPointer33(NativeLayout.NativeBlock72* _Arg)
    {
        // Returns the NativeBlock72 pointer unchanged.
        return _Arg;
    }
}
