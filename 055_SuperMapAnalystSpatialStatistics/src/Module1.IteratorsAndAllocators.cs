/*
 * Pointer-level helpers that let managed code step through, size, allocate and tear down native
 * arrays. Each iterator step rewrites a stored address as a 64-bit integer and adds the offset
 * times a fixed byte stride for that type. The Count methods reverse this by shifting a byte
 * distance down to an element count. Each Allocate method multiplies a count by its element size,
 * saturates the size when the count passes a per-type bound, and then picks xgk, @new or null by
 * size; the GetMaxSize methods return those same bounds. The Cast, Unwrap and pointer-getter
 * methods only reinterpret addresses, while the Relocate, Construct, Destroy and Copy methods hand
 * their pointers on to other helpers.
 */
using SuperMap.Data;

    internal partial class Module1
    {
        /// <summary>
        /// Moves a palette-entry pointer by _Off elements by treating the stored pointer as a
        /// 64-bit integer and adding 4 bytes per step. For example, _Off = 5 adds 20 bytes, and a
        /// negative _Off moves backward. The tag is never read and only selects this overload. No
        /// bounds check is made, so the caller must keep the result inside the same buffer or one
        /// past its end.
        /// </summary>
        internal static unsafe void AdvancePaletteEntryIterator(UGC.UGPalette.UGPaletteEntry** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 4L;
        }

        /// <summary>
        /// Returns its argument unchanged; a palette-entry pointer is already a raw address, so
        /// there is nothing to unwrap.
        /// </summary>
        internal static unsafe UGC.UGPalette.UGPaletteEntry* UnwrapPaletteEntryPointer(UGC.UGPalette.UGPaletteEntry* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Works like the palette step but with a 16-byte stride, so _Off = 3 moves the stored
        /// address 48 bytes forward. The stride must equal the native element size, or the pointer
        /// lands inside an element instead of at its start.
        /// </summary>
        internal static unsafe void AdvanceValidDataHistoryIterator(UGC.ValidDataHistory** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 16L;
        }

        /// <summary>
        /// Steps over an array of recordset pointers, so the stride is the 8-byte pointer width
        /// rather than the size of a recordset; _Off = 2 adds 16 bytes.
        /// </summary>
        internal static unsafe void AdvanceRecordsetIterator(UGC.UGRecordset*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Uses an 8-byte pointer-slot stride, as AdvanceRecordsetIterator does; _Off = -1 moves
        /// back one slot, subtracting 8 from the stored address.
        /// </summary>
        internal static unsafe void AdvanceDataSourceIterator(UGC.UGDataSource*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of dataset-vector pointers 8 bytes per slot; _Off = 4 moves 32 bytes.
        /// </summary>
        internal static unsafe void AdvanceDatasetVectorIterator(UGC.UGDatasetVector*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Uses a 40-byte stride per maybe item, so _Off = 2 adds 80 bytes to the stored address.
        /// </summary>
        internal static unsafe void AdvanceMaybeItemIterator(UGC.UGMaybeItem** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 40L;
        }

        /// <summary>
        /// Identity: the maybe-item pointer is returned as given.
        /// </summary>
        internal static unsafe UGC.UGMaybeItem* UnwrapMaybeItemPointer(UGC.UGMaybeItem* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Hands the destination slot _Ptr and the source item to abmk. The allocator argument is
        /// not read, so any allocator value of this layout gives the same result.
        /// </summary>
        internal static unsafe void RelocateMaybeItem(NativeLayouts.wf* allocator, UGC.UGMaybeItem* _Ptr, UGC.UGMaybeItem* source)
        {
            abmk(_Ptr, source);
        }

        /// <summary>
        /// Uses a 32-byte stride per tree-node item, so _Off = 3 adds 96 bytes.
        /// </summary>
        internal static unsafe void AdvanceTreeNodeItemIterator(UGC.UGDBRTreeNodeItem** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 32L;
        }

        /// <summary>
        /// Returns the tree-node item pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGDBRTreeNodeItem* UnwrapTreeNodeItemPointer(UGC.UGDBRTreeNodeItem* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses an 80-byte stride per log item; _Off = 2 moves the stored address 160 bytes.
        /// </summary>
        internal static unsafe void AdvanceLogItemIterator(UGC.UGLogItem** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 80L;
        }

        /// <summary>
        /// Returns the log-item pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGLogItem* UnwrapLogItemPointer(UGC.UGLogItem* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Passes destination and source to zwa; the allocator pointer is ignored.
        /// </summary>
        internal static unsafe void RelocateLogItem(NativeLayouts.wu* allocator, UGC.UGLogItem* _Ptr, UGC.UGLogItem* source)
        {
            zwa(_Ptr, source);
        }

        /// <summary>
        /// Steps an array of item pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvancePiIterator(OGDC.PiItem*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Uses a 32-byte stride per rectangle, so _Off = 10 moves 320 bytes.
        /// </summary>
        internal static unsafe void AdvanceRect2DIterator(OGDC.OgdcRect2D** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 32L;
        }

        /// <summary>
        /// Returns the rectangle pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcRect2D* UnwrapRect2DPointer(OGDC.OgdcRect2D* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source rectangles to abni without using the allocator.
        /// </summary>
        internal static unsafe void RelocateRect2D(NativeLayouts.xg* allocator, OGDC.OgdcRect2D* _Ptr, OGDC.OgdcRect2D* source)
        {
            abni(_Ptr, source);
        }

        /// <summary>
        /// Uses a 36-byte stride per bulk-add entry, so _Off = 2 adds 72 bytes.
        /// </summary>
        internal static unsafe void AdvanceBulkAddInfoIterator(UGC.UGBulkAddInfo** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 36L;
        }

        /// <summary>
        /// Steps an array of modify-info pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceModifyInfoIterator(UGC.UGModifyInfo*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of feature pointers 8 bytes per slot; _Off = 3 moves 24 bytes.
        /// </summary>
        internal static unsafe void AdvanceFeatureIterator(UGC.UGFeature*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of modify-field-info pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceModifyFieldInfoIterator(UGC.UGModifyFieldInfo*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of geometry pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceGeometryIterator(UGC.UGGeometry*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps over 64-bit integers 8 bytes each; _Off = 6 moves 48 bytes.
        /// </summary>
        internal static unsafe void AdvanceInt64Iterator(long** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Uses a 56-byte stride per time condition, so _Off = 2 adds 112 bytes.
        /// </summary>
        internal static unsafe void AdvanceTimeConditionIterator(UGC.UGTimeCondition** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 56L;
        }

        /// <summary>
        /// Returns the time-condition pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGTimeCondition* UnwrapTimeConditionPointer(UGC.UGTimeCondition* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source to zwb; the allocator is not read.
        /// </summary>
        internal static unsafe void RelocateTimeCondition(NativeLayouts.ye* allocator, UGC.UGTimeCondition* _Ptr, UGC.UGTimeCondition* source)
        {
            zwb(_Ptr, source);
        }

        /// <summary>
        /// Uses a 40-byte stride per dimension entry, the same stride as AdvanceMaybeItemIterator.
        /// </summary>
        internal static unsafe void AdvanceNetCdfDimIterator(UGC.UGNetCDFDim** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 40L;
        }

        /// <summary>
        /// Returns the dimension pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGNetCDFDim* UnwrapNetCdfDimPointer(UGC.UGNetCDFDim* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source dimensions to abmv; the allocator is not read.
        /// </summary>
        internal static unsafe void RelocateNetCdfDim(NativeLayouts.yh* allocator, UGC.UGNetCDFDim* _Ptr, UGC.UGNetCDFDim* source)
        {
            abmv(_Ptr, source);
        }

        /// <summary>
        /// Uses a 184-byte stride per band entry, so _Off = 2 moves 368 bytes.
        /// </summary>
        internal static unsafe void AdvanceBandInfoIterator(UGC.UGBandInfo** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 184L;
        }

        /// <summary>
        /// Returns the band-info pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGBandInfo* UnwrapBandInfoPointer(UGC.UGBandInfo* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses a 136-byte stride, which differs from the 184 bytes used for UGBandInfo; the two
        /// band types cannot share a step helper.
        /// </summary>
        internal static unsafe void AdvanceOgdcBandInfoIterator(OGDC.OgdcBandInfo** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 136L;
        }

        /// <summary>
        /// Returns the band-info pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcBandInfo* UnwrapOgdcBandInfoPointer(OGDC.OgdcBandInfo* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses a 192-byte stride per dataset-info entry; _Off = 1 moves 192 bytes.
        /// </summary>
        internal static unsafe void AdvanceDatasetInfoIterator(UGC.UGDatasetInfo** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 192L;
        }

        /// <summary>
        /// Returns the dataset-info pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGDatasetInfo* UnwrapDatasetInfoPointer(UGC.UGDatasetInfo* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Steps an array of dataset pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceDatasetIterator(UGC.UGDataset*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of dynamic-segment info pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceDynSegInfoIterator(UGC.UGDynSegInfo*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of master-base pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceOorMasterBaseIterator(UGC.UGOORMasterBase*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps an array of byte pointers: the elements are pointers, so each step is 8 bytes, not
        /// 1.
        /// </summary>
        internal static unsafe void AdvanceBytePointerIterator(byte*** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Uses a 32-byte stride per field definition, so _Off = 4 adds 128 bytes.
        /// </summary>
        internal static unsafe void AdvanceFieldDefineIterator(OGDC.OgdcFeature.OgdcFieldDefine** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 32L;
        }

        /// <summary>
        /// Returns the field-definition pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcFeature.OgdcFieldDefine* UnwrapFieldDefinePointer(OGDC.OgdcFeature.OgdcFieldDefine* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source field definitions to abmy; the allocator is unused.
        /// </summary>
        internal static unsafe void RelocateFieldDefine(NativeLayouts.zg* allocator, OGDC.OgdcFeature.OgdcFieldDefine* _Ptr,
            OGDC.OgdcFeature.OgdcFieldDefine* source)
        {
            abmy(_Ptr, source);
        }

        /// <summary>
        /// Uses a 208-byte stride per field info, so _Off = 2 adds 416 bytes.
        /// </summary>
        internal static unsafe void AdvanceFieldInfoIterator(OGDC.OgdcFieldInfo** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 208L;
        }

        /// <summary>
        /// Returns the field-info pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcFieldInfo* UnwrapFieldInfoPointer(OGDC.OgdcFieldInfo* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source field infos to abny; the allocator is unused.
        /// </summary>
        internal static unsafe void RelocateFieldInfo(NativeLayouts.zj* allocator, OGDC.OgdcFieldInfo* _Ptr, OGDC.OgdcFieldInfo* source)
        {
            abny(_Ptr, source);
        }

        /// <summary>
        /// Uses a 320-byte stride per link item, so _Off = 3 moves 960 bytes.
        /// </summary>
        internal static unsafe void AdvanceLinkItemIterator(OGDC.OgdcLinkItem** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 320L;
        }

        /// <summary>
        /// Returns the link-item pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcLinkItem* UnwrapLinkItemPointer(OGDC.OgdcLinkItem* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses a 64-byte stride per join item, so _Off = 2 moves 128 bytes.
        /// </summary>
        internal static unsafe void AdvanceJoinItemIterator(OGDC.OgdcJoinItem** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 64L;
        }

        /// <summary>
        /// Returns the join-item pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcJoinItem* UnwrapJoinItemPointer(OGDC.OgdcJoinItem* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses a 16-byte stride per string object. This matches the shift by 4 in
        /// CountUnicodeStringRange, so stepping and counting stay consistent.
        /// </summary>
        internal static unsafe void AdvanceUnicodeStringIterator(OGDC.OgdcUnicodeString** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 16L;
        }

        /// <summary>
        /// Uses a 16-byte stride per 2D point, so _Off = 5 adds 80 bytes.
        /// </summary>
        internal static unsafe void AdvancePoint2DIterator(OGDC.OgdcPoint2D** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 16L;
        }

        /// <summary>
        /// Returns the point pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcPoint2D* UnwrapPoint2DPointer(OGDC.OgdcPoint2D* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Steps an array of thread pointers, 8 bytes per slot.
        /// </summary>
        internal static unsafe void AdvanceThreadExIterator(UGC.UGThreadEx*** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Steps over 32-bit integers 4 bytes each; _Off = 3 moves 12 bytes.
        /// </summary>
        internal static unsafe void AdvanceInt32Iterator(int** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 4L;
        }

        /// <summary>
        /// Steps over doubles 8 bytes each; this is the stride that CountDoubleRange divides by.
        /// </summary>
        internal static unsafe void AdvanceDoubleIterator(double** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Returns the double pointer unchanged.
        /// </summary>
        internal static unsafe double* UnwrapDoublePointer(double* _Ptr)
        {
            return _Ptr;
        }

        /// <summary>
        /// Counts the doubles between two stored pointers by subtracting their raw addresses and
        /// shifting right by 3, which divides by 8. For example, addresses 1000 and 1040 are 40
        /// bytes apart, giving 5 elements. The shift is on a signed long, so a _Last before _First
        /// yields a negative count.
        /// </summary>
        internal static unsafe long CountDoubleRange(double** _First, double** _Last, NativeLayouts.random_access_iterator_tag tag)
        {
            return (*(long*)_Last - *(long*)_First) >> 3;
        }

        /// <summary>
        /// Returns result untouched; first and last are never read, so the call only hands back a
        /// tag pointer of this type.
        /// </summary>
        internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* GetTrivialDoubleIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* result,
            double** first, double** last)
        {
            return result;
        }

        /// <summary>
        /// Returns the string pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcUnicodeString* UnwrapUnicodeStringPointer(OGDC.OgdcUnicodeString* _Ptr)
        {
            return _Ptr;
        }

        /// <summary>
        /// Shifts the byte distance right by 4, dividing by the 16-byte element size; pointers 64
        /// bytes apart give 4 strings.
        /// </summary>
        internal static unsafe long CountUnicodeStringRange(OGDC.OgdcUnicodeString** _First, OGDC.OgdcUnicodeString** _Last,
            NativeLayouts.random_access_iterator_tag tag)
        {
            return (*(long*)_Last - *(long*)_First) >> 4;
        }

        /// <summary>
        /// Returns the int pointer unchanged.
        /// </summary>
        internal static unsafe int* UnwrapInt32Pointer(int* _Ptr)
        {
            return _Ptr;
        }

        /// <summary>
        /// Shifts the byte distance right by 2, dividing by 4 bytes per int; a 12-byte gap gives 3.
        /// </summary>
        internal static unsafe long CountInt32Range(int** _First, int** _Last, NativeLayouts.random_access_iterator_tag tag)
        {
            return (*(long*)_Last - *(long*)_First) >> 2;
        }

        /// <summary>
        /// Works like GetTrivialDoubleIteratorTag: the range is ignored and result comes back as
        /// given.
        /// </summary>
        internal static unsafe NativeLayouts._Really_trivial_ptr_iterator_tag* GetTrivialInt32IteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* result,
            int** first, int** last)
        {
            return result;
        }

        /// <summary>
        /// Steps over 32-bit unsigned values 4 bytes each.
        /// </summary>
        internal static unsafe void AdvanceUInt32Iterator(uint** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 4L;
        }

        /// <summary>
        /// Adds _Off unscaled because each byte element is 1 byte wide.
        /// </summary>
        internal static unsafe void AdvanceByteIterator(byte** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off;
        }

        /// <summary>
        /// Uses an 8-byte stride per point, half the 16-byte stride used for the 2D point type.
        /// </summary>
        internal static unsafe void AdvancePointIterator(OGDC.OgdcPoint** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 8L;
        }

        /// <summary>
        /// Returns the point pointer unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcPoint* UnwrapPointPointer(OGDC.OgdcPoint* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// This helper and the aq-named unwrap helpers that follow each return their argument
        /// unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.aox* UnwrapAoxPointer(NativeLayouts.aox* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apf* UnwrapApfPointer(NativeLayouts.apf* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apk* UnwrapApkPointer(NativeLayouts.apk* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apn* UnwrapApnPointer(NativeLayouts.apn* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apu* UnwrapApuPointer(NativeLayouts.apu* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apv* UnwrapApvPointer(NativeLayouts.apv* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apw* UnwrapApwPointer(NativeLayouts.apw* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.apz* UnwrapApzPointer(NativeLayouts.apz* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqa* UnwrapAqaPointer(NativeLayouts.aqa* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqb* UnwrapAqbPointer(NativeLayouts.aqb* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqc* UnwrapAqcPointer(NativeLayouts.aqc* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqd* UnwrapAqdPointer(NativeLayouts.aqd* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqe* UnwrapAqePointer(NativeLayouts.aqe* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqf* UnwrapAqfPointer(NativeLayouts.aqf* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqg* UnwrapAqgPointer(NativeLayouts.aqg* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqh* UnwrapAqhPointer(NativeLayouts.aqh* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Uses a 64-byte stride per error-info entry, so _Off = 2 moves 128 bytes.
        /// </summary>
        internal static unsafe void AdvanceErrorInfoIterator(UGC.UGErrorObj.ErrorInfo** _Where, long _Off,
            NativeLayouts.random_access_iterator_tag tag)
        {
            *(long*)_Where += _Off * 64L;
        }

        /// <summary>
        /// Returns the error-info pointer unchanged.
        /// </summary>
        internal static unsafe UGC.UGErrorObj.ErrorInfo* UnwrapErrorInfoPointer(UGC.UGErrorObj.ErrorInfo* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source error infos to zwm; the allocator is unused.
        /// </summary>
        internal static unsafe void RelocateErrorInfo(NativeLayouts.amu* allocator, UGC.UGErrorObj.ErrorInfo* _Ptr,
            UGC.UGErrorObj.ErrorInfo* source)
        {
            zwm(_Ptr, source);
        }

        internal static unsafe NativeLayouts.aqi* UnwrapAqiPointer(NativeLayouts.aqi* _Arg)
        {
            return _Arg;
        }

        internal static unsafe NativeLayouts.aqj* UnwrapAqjPointer(NativeLayouts.aqj* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Returns its argument unchanged, exactly as UnwrapUnicodeStringPointer does.
        /// </summary>
        internal static unsafe OGDC.OgdcUnicodeString* UnwrapUnicodeStringArg(OGDC.OgdcUnicodeString* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Forwards destination and source strings to abns; the allocator argument is not read.
        /// </summary>
        internal static unsafe void RelocateUnicodeString(NativeLayouts.zs* allocator, OGDC.OgdcUnicodeString* _Ptr,
            OGDC.OgdcUnicodeString* source)
        {
            abns(_Ptr, source);
        }

        /// <summary>
        /// Returns the metadata-range pointer unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.MetadataRange* UnwrapTvPointer(NativeLayouts.MetadataRange* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Passes one handler value to signal for seven fixed numbers, in ascending order. These
        /// signal calls are the method's only effect, and their return values are discarded.
        /// </summary>
        internal static unsafe void RaiseSignalsForNnc()
        {
            // Reading nnc once into a local means all seven calls receive the same value.
            long handler = nnc;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls as RaiseSignalsForNnc, but with the value of nnk.
        /// </summary>
        internal static unsafe void RaiseSignalsForNnk()
        {
            long handler = nnk;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, using the value read once from npf.
        /// </summary>
        internal static unsafe void RaiseSignalsForNpf()
        {
            long handler = npf;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Writes _This as a pointer into the first 8 bytes of self and returns self, so the filled
        /// block can be used in an expression right away. The rest of the block is left as it was.
        /// </summary>
        internal static unsafe std.WideDetail.Block8_05* InitializeAvbFromNy(std.WideDetail.Block8_05* self, NativeLayouts.ny* _This)
        {
            *(NativeLayouts.ny**)self = _This;
            return self;
        }

        /// <summary>
        /// Forwards the range [_First, _Last) and _Dest to zym, passing self reinterpreted as a zv
        /// allocator pointer. No element count is computed here.
        /// </summary>
        internal static unsafe void CopyPoint2DRange(NativeLayouts.ny* self, OGDC.OgdcPoint2D* _First, OGDC.OgdcPoint2D* _Last,
            OGDC.OgdcPoint2D* _Dest)
        {
            zym(_First, _Last, _Dest, (NativeLayouts.zv*)self);
        }

        /// <summary>
        /// Does the same forwarding as CopyPoint2DRange; the tag argument is not read.
        /// </summary>
        internal static unsafe void CopyPoint2DRangeWithTag(NativeLayouts.ny* self, OGDC.OgdcPoint2D* _First, OGDC.OgdcPoint2D* _Last,
            OGDC.OgdcPoint2D* _Dest, NativeLayouts.bl tag)
        {
            zym(_First, _Last, _Dest, (NativeLayouts.zv*)self);
        }

        /// <summary>
        /// Has an empty body: the range is not touched and no helper is called.
        /// </summary>
        internal static unsafe void ClearPoint2DRange(NativeLayouts.ny* self, OGDC.OgdcPoint2D* first, OGDC.OgdcPoint2D* last)
        {
        }

        /// <summary>
        /// Returns the allocator pointer unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.zv* UnwrapZvPointer(NativeLayouts.zv* self)
        {
            return self;
        }

        internal static unsafe OGDC.OgdcPoint2D* UnwrapPoint2DArg(OGDC.OgdcPoint2D* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Calls abpe on the single element at _Ptr; the allocator argument is not used.
        /// </summary>
        internal static unsafe void DestroyPoint2D(NativeLayouts.zv* allocator, OGDC.OgdcPoint2D* _Ptr)
        {
            abpe(_Ptr);
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        internal static unsafe OGDC.OgdcPoint2D* ReturnPoint2DArg(OGDC.OgdcPoint2D* _Arg)
        {
            return _Arg;
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from npo.
        /// </summary>
        internal static unsafe void RaiseSignalsForNpo()
        {
            long handler = npo;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from npw.
        /// </summary>
        internal static unsafe void RaiseSignalsForNpw()
        {
            long handler = npw;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from nqe.
        /// </summary>
        internal static unsafe void RaiseSignalsForNqe()
        {
            long handler = nqe;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from nqm.
        /// </summary>
        internal static unsafe void RaiseSignalsForNqm()
        {
            long handler = nqm;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from nqu.
        /// </summary>
        internal static unsafe void RaiseSignalsForNqu()
        {
            long handler = nqu;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Makes the same seven signal calls, with the value read once from ojl.
        /// </summary>
        internal static unsafe void RaiseSignalsForOjl()
        {
            long handler = ojl;
            signal(2, handler);
            signal(4, handler);
            signal(8, handler);
            signal(11, handler);
            signal(15, handler);
            signal(21, handler);
            signal(22, handler);
        }

        /// <summary>
        /// Treats the avk address as an avr block and calls aadn, the same routine DestroyAvrBuffer
        /// uses. Both methods therefore depend on the two layouts starting identically.
        /// </summary>
        internal static unsafe void DestroyAvkStorage(OGDC.avk* self)
        {
            aadn((NativeLayouts.avr*)self);
        }

        /// <summary>
        /// Treats the avl address as an avq block and calls aadc, the same routine DestroyAvqBuffer
        /// uses.
        /// </summary>
        internal static unsafe void DestroyAvlStorage(OGDC.avl* self)
        {
            aadc((NativeLayouts.avq*)self);
        }

        /// <summary>
        /// Treats the avm address as an avp block and calls aacr, the same routine DestroyAvpBuffer
        /// uses.
        /// </summary>
        internal static unsafe void DestroyAvmStorage(OGDC.avm* self)
        {
            aacr((NativeLayouts.avp*)self);
        }

        /// <summary>
        /// Treats the avn address as a Block24_25 and calls aacf, the same routine DestroyAvoBuffer
        /// uses.
        /// </summary>
        internal static unsafe void DestroyAvnStorage(OGDC.avn* self)
        {
            aacf((NativeLayouts.Block24_25*)self);
        }

        /// <summary>
        /// Calls aacf directly on the block, with no cast needed.
        /// </summary>
        internal static unsafe void DestroyAvoBuffer(NativeLayouts.Block24_25* self)
        {
            aacf(self);
        }

        internal static unsafe void DestroyAvpBuffer(NativeLayouts.avp* self)
        {
            aacr(self);
        }

        internal static unsafe void DestroyAvqBuffer(NativeLayouts.avq* self)
        {
            aadc(self);
        }

        internal static unsafe void DestroyAvrBuffer(NativeLayouts.avr* self)
        {
            aadn(self);
        }

        /// <summary>
        /// Treats the avs address as a Block24_26 and calls aady, the same routine DestroyAvuBuffer
        /// uses.
        /// </summary>
        internal static unsafe void DestroyAvsBuffer(OGDC.avs* self)
        {
            aady((NativeLayouts.Block24_26*)self);
        }

        internal static unsafe void DestroyAvuBuffer(NativeLayouts.Block24_26* self)
        {
            aady(self);
        }

        /// <summary>
        /// Returns self without reading _Al, so copying this allocator transfers no state.
        /// </summary>
        internal static unsafe NativeLayouts.avw* CopyAvwAllocator(NativeLayouts.avw* self, NativeLayouts.avw* _Al)
        {
            return self;
        }

        /// <summary>
        /// Reads the start of the block as the slot holding the shade-result pointer. No offset is
        /// added, so that pointer must be the block's first field.
        /// </summary>
        internal static unsafe UGC.UGSamplingInference.UGBShadeSamplingResult** GetShadeResultPtrFromAvx(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (UGC.UGSamplingInference.UGBShadeSamplingResult**)self;
        }

        /// <summary>
        /// Does the same as GetShadeResultPtrFromAvx.
        /// </summary>
        internal static unsafe UGC.UGSamplingInference.UGBShadeSamplingResult** GetShadeResultPtrFromAvxRaw(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (UGC.UGSamplingInference.UGBShadeSamplingResult**)self;
        }

        /// <summary>
        /// Returns the same address as GetShadeResultPtrFromAvx, so the allocator view and the
        /// data-pointer slot overlap at offset zero.
        /// </summary>
        internal static unsafe NativeLayouts.avw* CastAvxToAvwAllocator(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (NativeLayouts.avw*)self;
        }

        internal static unsafe NativeLayouts.avw* CastAvxToAvwAllocatorRaw(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (NativeLayouts.avw*)self;
        }

        /// <summary>
        /// Has an empty body; neither the block nor _Al is read or written.
        /// </summary>
        internal static unsafe void ResetAvxAllocator(NativeLayouts.NativeBlock24Slot95* self, NativeLayouts.avw* _Al)
        {
        }

        /// <summary>
        /// Has an empty body; nothing is freed or changed.
        /// </summary>
        internal static unsafe void ReleaseAvxAllocator(NativeLayouts.NativeBlock24Slot95* self, NativeLayouts.avw* _Al)
        {
        }

        /// <summary>
        /// Returns self without reading _Al, as the other allocator copies do.
        /// </summary>
        internal static unsafe NativeLayouts.avz* CopyAvzAllocator(NativeLayouts.avz* self, NativeLayouts.avz* _Al)
        {
            return self;
        }

        /// <summary>
        /// Reads the block's first field as the pointer to its avs elements; no offset is added.
        /// </summary>
        internal static unsafe OGDC.avs** GetAvsPtrFromAwa(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (OGDC.avs**)self;
        }

        internal static unsafe OGDC.avs** GetAvsPtrFromAwaRaw(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (OGDC.avs**)self;
        }

        /// <summary>
        /// Views the same address as an avz allocator, overlapping the avs pointer slot.
        /// </summary>
        internal static unsafe NativeLayouts.avz* CastAwaToAvzAllocator(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (NativeLayouts.avz*)self;
        }

        internal static unsafe NativeLayouts.avz* CastAwaToAvzAllocatorRaw(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (NativeLayouts.avz*)self;
        }

        /// <summary>
        /// Has an empty body: the allocator is neither reset nor stored.
        /// </summary>
        internal static unsafe void ResetAwaAllocator(NativeLayouts.NativeBlock24Slot39* self, NativeLayouts.avz* _Al)
        {
        }

        /// <summary>
        /// Has an empty body: nothing is released.
        /// </summary>
        internal static unsafe void ReleaseAwaAllocator(NativeLayouts.NativeBlock24Slot39* self, NativeLayouts.avz* _Al)
        {
        }

        /// <summary>
        /// Returns self; _Al is not read.
        /// </summary>
        internal static unsafe NativeLayouts.awc* CopyAwcAllocator(NativeLayouts.awc* self, NativeLayouts.awc* _Al)
        {
            return self;
        }

        /// <summary>
        /// Reads the block's first field as the pointer to its ge elements.
        /// </summary>
        internal static unsafe OGDC.ge** GetGePtrFromAwd(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (OGDC.ge**)self;
        }

        internal static unsafe OGDC.ge** GetGePtrFromAwdRaw(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (OGDC.ge**)self;
        }

        /// <summary>
        /// Views the same address as an awc allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awc* CastAwdToAwcAllocator(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (NativeLayouts.awc*)self;
        }

        internal static unsafe NativeLayouts.awc* CastAwdToAwcAllocatorRaw(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (NativeLayouts.awc*)self;
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ResetAwdAllocator(NativeLayouts.NativeBlock24Slot41* self, NativeLayouts.awc* _Al)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ReleaseAwdAllocator(NativeLayouts.NativeBlock24Slot41* self, NativeLayouts.awc* _Al)
        {
        }

        /// <summary>
        /// Returns self; _Al is not read.
        /// </summary>
        internal static unsafe NativeLayouts.awf* CopyAwfAllocator(NativeLayouts.awf* self, NativeLayouts.awf* _Al)
        {
            return self;
        }

        /// <summary>
        /// Reads the block's first field as the pointer to its gd elements.
        /// </summary>
        internal static unsafe OGDC.gd** GetGdPtrFromAwg(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (OGDC.gd**)self;
        }

        internal static unsafe OGDC.gd** GetGdPtrFromAwgRaw(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (OGDC.gd**)self;
        }

        /// <summary>
        /// Views the same address as an awf allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awf* CastAwgToAwfAllocator(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (NativeLayouts.awf*)self;
        }

        internal static unsafe NativeLayouts.awf* CastAwgToAwfAllocatorRaw(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (NativeLayouts.awf*)self;
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ResetAwgAllocator(NativeLayouts.NativeBlock24Slot40* self, NativeLayouts.awf* _Al)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ReleaseAwgAllocator(NativeLayouts.NativeBlock24Slot40* self, NativeLayouts.awf* _Al)
        {
        }

        /// <summary>
        /// Returns self; _Al is not read.
        /// </summary>
        internal static unsafe NativeLayouts.awi* CopyAwiAllocator(NativeLayouts.awi* self, NativeLayouts.awi* _Al)
        {
            return self;
        }

        /// <summary>
        /// Reads the block's first field as the pointer to its sample positions.
        /// </summary>
        internal static unsafe UGC.UGSamplingInference.UGSamplePosition** GetSamplePositionPtrFromAwj(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (UGC.UGSamplingInference.UGSamplePosition**)self;
        }

        internal static unsafe UGC.UGSamplingInference.UGSamplePosition** GetSamplePositionPtrFromAwjRaw(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (UGC.UGSamplingInference.UGSamplePosition**)self;
        }

        /// <summary>
        /// Views the same address as an awi allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awi* CastAwjToAwiAllocator(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (NativeLayouts.awi*)self;
        }

        internal static unsafe NativeLayouts.awi* CastAwjToAwiAllocatorRaw(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (NativeLayouts.awi*)self;
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ResetAwjAllocator(NativeLayouts.NativeBlock24Slot96* self, NativeLayouts.awi* _Al)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ReleaseAwjAllocator(NativeLayouts.NativeBlock24Slot96* self, NativeLayouts.awi* _Al)
        {
        }

        /// <summary>
        /// Views a NativeBlock60 address as the same avw allocator type that the Slot95 block
        /// exposes.
        /// </summary>
        internal static unsafe NativeLayouts.avw* CastAwkToAvwAllocator(NativeLayouts.NativeBlock60* self)
        {
            return (NativeLayouts.avw*)self;
        }

        internal static unsafe NativeLayouts.avw* CastAwkToAvwAllocatorRaw(NativeLayouts.NativeBlock60* self)
        {
            return (NativeLayouts.avw*)self;
        }

        /// <summary>
        /// Gives a second allocator view, awl, of the same Slot95 address.
        /// </summary>
        internal static unsafe NativeLayouts.awl* CastAvxToAwlAllocator(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (NativeLayouts.awl*)self;
        }

        internal static unsafe NativeLayouts.awl* CastAvxToAwlAllocatorRaw(NativeLayouts.NativeBlock24Slot95* self)
        {
            return (NativeLayouts.awl*)self;
        }

        /// <summary>
        /// Has an empty body: nothing is copied from _Right.
        /// </summary>
        internal static unsafe void AssignAvxAllocator(NativeLayouts.NativeBlock24Slot95* self, NativeLayouts.NativeBlock24Slot95* _Right)
        {
        }

        /// <summary>
        /// Has an empty body: the block is left unchanged.
        /// </summary>
        internal static unsafe void ClearAvxAllocator(NativeLayouts.NativeBlock24Slot95* self)
        {
        }

        /// <summary>
        /// Returns the largest count whose 80-byte product fits in 64 bits: 230584300921369395 × 80
        /// = 18446744073709551600, just below ulong.MaxValue. This is the same bound
        /// AllocateShadeSamplingResults checks; self is not read.
        /// </summary>
        internal static unsafe ulong GetAvoMaxSize(NativeLayouts.Block24_25* self)
        {
            return 230584300921369395ul;
        }

        internal static unsafe UGC.UGSamplingInference.UGBShadeSamplingResult* AllocateShadeSamplingResults(NativeLayouts.avw* self, ulong _Count)
        {
            ulong size = _Count * 80ul;
            // Above the bound, the multiplication has wrapped, so the size is forced to
            // ulong.MaxValue instead. Without this, _Count = 2^60 would wrap 5 × 2^64 to 0 and
            // return null as if nothing had been asked for.
            if (230584300921369395ul < _Count)
            {
                size = ulong.MaxValue;
            }

            void* block;
            // Sizes of 4096 bytes or more go to xgk: 52 results (4160 bytes) take this branch,
            // while 51 results (4080 bytes) fall through to @new.
            if (size >= 4096ul)
            {
                block = xgk(size);
            }
            else if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                // A zero-byte request yields null without calling either allocator.
                block = null;
            }

            return (UGC.UGSamplingInference.UGBShadeSamplingResult*)block;
        }

        /// <summary>
        /// Views a NativeBlock4 address as the avz allocator that the Slot39 block also exposes.
        /// </summary>
        internal static unsafe NativeLayouts.avz* CastAwmToAvzAllocator(NativeLayouts.NativeBlock4* self)
        {
            return (NativeLayouts.avz*)self;
        }

        internal static unsafe NativeLayouts.avz* CastAwmToAvzAllocatorRaw(NativeLayouts.NativeBlock4* self)
        {
            return (NativeLayouts.avz*)self;
        }

        /// <summary>
        /// Gives a second allocator view, awn, of the same Slot39 address.
        /// </summary>
        internal static unsafe NativeLayouts.awn* CastAwaToAwnAllocator(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (NativeLayouts.awn*)self;
        }

        internal static unsafe NativeLayouts.awn* CastAwaToAwnAllocatorRaw(NativeLayouts.NativeBlock24Slot39* self)
        {
            return (NativeLayouts.awn*)self;
        }

        /// <summary>
        /// Has an empty body; _Right is not read.
        /// </summary>
        internal static unsafe void AssignAwaAllocator(NativeLayouts.NativeBlock24Slot39* self, NativeLayouts.NativeBlock24Slot39* _Right)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ClearAwaAllocator(NativeLayouts.NativeBlock24Slot39* self)
        {
        }

        /// <summary>
        /// Forwards the avs range to aair with self reinterpreted as an avz allocator.
        /// </summary>
        internal static unsafe void ConstructAvsRange(NativeLayouts.avp* self, OGDC.avs* _First, OGDC.avs* _Last)
        {
            aair(_First, _Last, (NativeLayouts.avz*)self);
        }

        /// <summary>
        /// Returns 2^59 - 1, the largest count whose 32-byte product fits in 64 bits (times 32
        /// gives 18446744073709551584); self is ignored.
        /// </summary>
        internal static unsafe ulong GetAvpMaxSize(NativeLayouts.avp* self)
        {
            return 576460752303423487ul;
        }

        internal static unsafe OGDC.avs* AllocateAvsArray(NativeLayouts.avz* self, ulong _Count)
        {
            ulong size = _Count * 32ul;
            // This saturation stops a wrapped product: _Count = 2^59 times 32 equals 2^64, which
            // would otherwise wrap to 0 and take the null branch.
            if (576460752303423487ul < _Count)
            {
                size = ulong.MaxValue;
            }

            void* block;
            if (size >= 4096ul)
            {
                block = xgk(size);
            }
            else if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }

            return (OGDC.avs*)block;
        }

        /// <summary>
        /// Views a NativeBlock6 address as an awc allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awc* CastAwoToAwcAllocator(NativeLayouts.NativeBlock6* self)
        {
            return (NativeLayouts.awc*)self;
        }

        internal static unsafe NativeLayouts.awc* CastAwoToAwcAllocatorRaw(NativeLayouts.NativeBlock6* self)
        {
            return (NativeLayouts.awc*)self;
        }

        /// <summary>
        /// Gives a second allocator view, awp, of the same Slot41 address.
        /// </summary>
        internal static unsafe NativeLayouts.awp* CastAwdToAwpAllocator(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (NativeLayouts.awp*)self;
        }

        internal static unsafe NativeLayouts.awp* CastAwdToAwpAllocatorRaw(NativeLayouts.NativeBlock24Slot41* self)
        {
            return (NativeLayouts.awp*)self;
        }

        /// <summary>
        /// Has an empty body; _Right is not read.
        /// </summary>
        internal static unsafe void AssignAwdAllocator(NativeLayouts.NativeBlock24Slot41* self, NativeLayouts.NativeBlock24Slot41* _Right)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ClearAwdAllocator(NativeLayouts.NativeBlock24Slot41* self)
        {
        }

        /// <summary>
        /// Forwards the ge range to aait with self reinterpreted as an awc allocator.
        /// </summary>
        internal static unsafe void ConstructGeRange(NativeLayouts.avq* self, OGDC.ge* _First, OGDC.ge* _Last)
        {
            aait(_First, _Last, (NativeLayouts.awc*)self);
        }

        /// <summary>
        /// Returns the same 32-byte bound as GetAvpMaxSize.
        /// </summary>
        internal static unsafe ulong GetAvqMaxSize(NativeLayouts.avq* self)
        {
            return 576460752303423487ul;
        }

        internal static unsafe OGDC.ge* AllocateGeArray(NativeLayouts.awc* self, ulong _Count)
        {
            ulong size = _Count * 32ul;
            // Saturates the size so that an oversized count cannot wrap to a small request.
            if (576460752303423487ul < _Count)
            {
                size = ulong.MaxValue;
            }

            void* block;
            if (size >= 4096ul)
            {
                block = xgk(size);
            }
            else if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }

            return (OGDC.ge*)block;
        }

        /// <summary>
        /// Views a NativeBlock5 address as an awf allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awf* CastAwqToAwfAllocator(NativeLayouts.NativeBlock5* self)
        {
            return (NativeLayouts.awf*)self;
        }

        internal static unsafe NativeLayouts.awf* CastAwqToAwfAllocatorRaw(NativeLayouts.NativeBlock5* self)
        {
            return (NativeLayouts.awf*)self;
        }

        /// <summary>
        /// Gives a second allocator view, awr, of the same Slot40 address.
        /// </summary>
        internal static unsafe NativeLayouts.awr* CastAwgToAwrAllocator(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (NativeLayouts.awr*)self;
        }

        internal static unsafe NativeLayouts.awr* CastAwgToAwrAllocatorRaw(NativeLayouts.NativeBlock24Slot40* self)
        {
            return (NativeLayouts.awr*)self;
        }

        /// <summary>
        /// Has an empty body; _Right is not read.
        /// </summary>
        internal static unsafe void AssignAwgAllocator(NativeLayouts.NativeBlock24Slot40* self, NativeLayouts.NativeBlock24Slot40* _Right)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ClearAwgAllocator(NativeLayouts.NativeBlock24Slot40* self)
        {
        }

        /// <summary>
        /// Forwards the gd range to aaiv with self reinterpreted as an awf allocator.
        /// </summary>
        internal static unsafe void ConstructGdRange(NativeLayouts.avr* self, OGDC.gd* _First, OGDC.gd* _Last)
        {
            aaiv(_First, _Last, (NativeLayouts.awf*)self);
        }

        /// <summary>
        /// Returns the same 32-byte bound as the avs and ge variants.
        /// </summary>
        internal static unsafe ulong GetAvrMaxSize(NativeLayouts.avr* self)
        {
            return 576460752303423487ul;
        }

        /// <summary>
        /// Allocates _Count 32-byte gd elements; 200 elements need 6400 bytes and so go to xgk.
        /// </summary>
        internal static unsafe OGDC.gd* AllocateGdArray(NativeLayouts.awf* self, ulong _Count)
        {
            ulong size = _Count * 32ul;
            // Saturates the size instead of letting the product wrap.
            if (576460752303423487ul < _Count)
            {
                size = ulong.MaxValue;
            }

            void* block;
            if (size >= 4096ul)
            {
                block = xgk(size);
            }
            else if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }

            return (OGDC.gd*)block;
        }

        /// <summary>
        /// Views a NativeBlock61 address as an awi allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awi* CastAwsToAwiAllocator(NativeLayouts.NativeBlock61* self)
        {
            return (NativeLayouts.awi*)self;
        }

        internal static unsafe NativeLayouts.awi* CastAwsToAwiAllocatorRaw(NativeLayouts.NativeBlock61* self)
        {
            return (NativeLayouts.awi*)self;
        }

        /// <summary>
        /// Gives a second allocator view, awt, of the same Slot96 address.
        /// </summary>
        internal static unsafe NativeLayouts.awt* CastAwjToAwtAllocator(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (NativeLayouts.awt*)self;
        }

        internal static unsafe NativeLayouts.awt* CastAwjToAwtAllocatorRaw(NativeLayouts.NativeBlock24Slot96* self)
        {
            return (NativeLayouts.awt*)self;
        }

        /// <summary>
        /// Has an empty body; _Right is not read.
        /// </summary>
        internal static unsafe void AssignAwjAllocator(NativeLayouts.NativeBlock24Slot96* self, NativeLayouts.NativeBlock24Slot96* _Right)
        {
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal static unsafe void ClearAwjAllocator(NativeLayouts.NativeBlock24Slot96* self)
        {
        }

        /// <summary>
        /// Forwards the sample-position range to aaiw with self reinterpreted as an awi allocator.
        /// </summary>
        internal static unsafe void ConstructSamplePositionRange(NativeLayouts.Block24_26* self, UGC.UGSamplingInference.UGSamplePosition* _First,
            UGC.UGSamplingInference.UGSamplePosition* _Last)
        {
            aaiw(_First, _Last, (NativeLayouts.awi*)self);
        }

        /// <summary>
        /// Returns 2^58 - 1, the largest count whose 64-byte product fits in 64 bits (times 64
        /// gives 18446744073709551552).
        /// </summary>
        internal static unsafe ulong GetAvuMaxSize(NativeLayouts.Block24_26* self)
        {
            return 288230376151711743ul;
        }

        internal static unsafe UGC.UGSamplingInference.UGSamplePosition* AllocateSamplePositions(NativeLayouts.awi* self, ulong _Count)
        {
            ulong size = _Count * 64ul;
            // Saturates the size: _Count = 2^58 times 64 equals 2^64, which would wrap to 0
            // without this step.
            if (288230376151711743ul < _Count)
            {
                size = ulong.MaxValue;
            }

            void* block;
            if (size >= 4096ul)
            {
                block = xgk(size);
            }
            else if (size != 0ul)
            {
                block = @new(size);
            }
            else
            {
                block = null;
            }

            return (UGC.UGSamplingInference.UGSamplePosition*)block;
        }

        /// <summary>
        /// Views a NativeBlock60 address as an awl allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awl* CastAwkToAwlAllocator(NativeLayouts.NativeBlock60* self)
        {
            return (NativeLayouts.awl*)self;
        }

        internal static unsafe NativeLayouts.awl* CastAwkToAwlAllocatorRaw(NativeLayouts.NativeBlock60* self)
        {
            return (NativeLayouts.awl*)self;
        }

        /// <summary>
        /// Returns the same bound as GetAvoMaxSize; the parameter is not read.
        /// </summary>
        internal static unsafe ulong GetAvwMaxSize(NativeLayouts.avw* _)
        {
            return 230584300921369395ul;
        }

        /// <summary>
        /// Views a NativeBlock4 address as an awn allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awn* CastAwmToAwnAllocator(NativeLayouts.NativeBlock4* self)
        {
            return (NativeLayouts.awn*)self;
        }

        internal static unsafe NativeLayouts.awn* CastAwmToAwnAllocatorRaw(NativeLayouts.NativeBlock4* self)
        {
            return (NativeLayouts.awn*)self;
        }

        /// <summary>
        /// Returns the 32-byte bound that AllocateAvsArray checks.
        /// </summary>
        internal static unsafe ulong GetAvzMaxSize(NativeLayouts.avz* _)
        {
            return 576460752303423487ul;
        }

        /// <summary>
        /// Views a NativeBlock6 address as an awp allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awp* CastAwoToAwpAllocator(NativeLayouts.NativeBlock6* self)
        {
            return (NativeLayouts.awp*)self;
        }

        internal static unsafe NativeLayouts.awp* CastAwoToAwpAllocatorRaw(NativeLayouts.NativeBlock6* self)
        {
            return (NativeLayouts.awp*)self;
        }

        /// <summary>
        /// Returns the 32-byte bound that AllocateGeArray checks.
        /// </summary>
        internal static unsafe ulong GetAwcMaxSize(NativeLayouts.awc* _)
        {
            return 576460752303423487ul;
        }

        /// <summary>
        /// Views a NativeBlock5 address as an awr allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awr* CastAwqToAwrAllocator(NativeLayouts.NativeBlock5* self)
        {
            return (NativeLayouts.awr*)self;
        }

        internal static unsafe NativeLayouts.awr* CastAwqToAwrAllocatorRaw(NativeLayouts.NativeBlock5* self)
        {
            return (NativeLayouts.awr*)self;
        }

        /// <summary>
        /// Returns the 32-byte bound that AllocateGdArray checks.
        /// </summary>
        internal static unsafe ulong GetAwfMaxSize(NativeLayouts.awf* _)
        {
            return 576460752303423487ul;
        }

        /// <summary>
        /// Views a NativeBlock61 address as an awt allocator.
        /// </summary>
        internal static unsafe NativeLayouts.awt* CastAwsToAwtAllocator(NativeLayouts.NativeBlock61* self)
        {
            return (NativeLayouts.awt*)self;
        }

        internal static unsafe NativeLayouts.awt* CastAwsToAwtAllocatorRaw(NativeLayouts.NativeBlock61* self)
        {
            return (NativeLayouts.awt*)self;
        }

        /// <summary>
        /// Returns the 64-byte bound that AllocateSamplePositions checks.
        /// </summary>
        internal static unsafe ulong GetAwiMaxSize(NativeLayouts.awi* _)
        {
            return 288230376151711743ul;
        }

        /// <summary>
        /// Returns the block pointer unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.Block24_25* UnwrapAvoValue(NativeLayouts.Block24_25* _Val)
        {
            return _Val;
        }

        /// <summary>
        /// Passes self, the shade-result range and a local forward_iterator_tag to aajh. The tag
        /// holds no fields the caller needs to set.
        /// </summary>
        internal static unsafe void ConstructShadeResultRange(NativeLayouts.Block24_25* self, UGC.UGSamplingInference.UGBShadeSamplingResult* _First,
            UGC.UGSamplingInference.UGBShadeSamplingResult* _Last)
        {
            NativeLayouts.forward_iterator_tag tag;
            aajh(self, _First, _Last, tag);
        }

        /// <summary>
        /// Returns the block pointer unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.Block24_25* ReturnAvoValue(NativeLayouts.Block24_25* _Val)
        {
            return _Val;
        }

        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        internal static unsafe NativeLayouts.Block24_25* ReturnAvoArgument(NativeLayouts.Block24_25* _Arg)
        {
            return _Arg;
        }
    }
