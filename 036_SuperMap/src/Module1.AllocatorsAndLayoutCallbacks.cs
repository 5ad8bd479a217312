internal partial class Module1
{
    /// <summary>
    /// Copies the 8-byte pointer value stored at _V0 into the slot at _Ptr; _Al is never read. A
    /// null _Ptr makes the call do nothing. Because of the constructed flag, the finally block
    /// calls delete only when the copy itself throws, and the exception then carries on to the
    /// caller.
    /// </summary>
    internal static unsafe void ConstructPointerCopyDcc(NativeInterop.DcdIterator* _Al, NativeInterop.DccNode** _Ptr, NativeInterop.DccNode** _V0)
    {
        NativeInterop.DccNode** target = _Ptr;
        bool constructed = false;
        try
        {
            // A null destination counts as success: the flag is set before the early return, so
            // the finally block skips the delete.
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            // This is set only after the write completes, so a throwing read of _V0 or write to
            // _Ptr leaves it false and sends control to the delete below.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // target was taken from _Ptr and neither has changed, so both delete arguments
                // name the same slot that failed to be filled.
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Hands the node straight to delete without tearing down anything inside it first; the tree
    /// argument is not read.
    /// </summary>
    internal static unsafe void FreeNodeStorage(NativeInterop.AbmTree* tree, NativeInterop.CkhNode* _Newnode)
    {
        delete((void*)_Newnode);
    }

    /// <summary>
    /// Clears the first 8 bytes of the value and returns the same pointer so the call can be
    /// chained.
    /// </summary>
    internal static unsafe NativeInterop.IaValue* ZeroIa(NativeInterop.IaValue* value)
    {
        *(long*)value = 0L;
        return value;
    }

    /// <summary>
    /// Passes the value to avqe, reinterpreted as a NativeRecord050, and returns the original
    /// pointer unchanged.
    /// </summary>
    internal static unsafe NativeInterop.IaValue* ReleaseIa(NativeInterop.IaValue* _M_start)
    {
        avqe((NativeInterop.NativeRecord050*)_M_start);
        return _M_start;
    }

    /// <summary>
    /// Returns a fixed constant without reading the allocator, so every CzqHandle reports the same
    /// limit. GetSizeLimitDai, GetSizeLimitDbi and GetMaxCountDbi return this same value.
    /// </summary>
    internal static unsafe ulong GetSizeLimitCzq(NativeInterop.CzqHandle* allocator)
    {
        return 60680079189834051ul;
    }

    /// <summary>
    /// Fixed constant, with the allocator ignored; it matches GetSizeLimitDam, GetSizeLimitDbm and
    /// GetMaxCountDbm.
    /// </summary>
    internal static unsafe ulong GetSizeLimitCzr(NativeInterop.CzrHandle* allocator)
    {
        return 85401592933840516ul;
    }

    /// <summary>
    /// Fixed constant shared by the Czs, Czt, Daq, Dau, Dbq and Dbu size limits and by
    /// GetMaxCountDbq and GetMaxCountDbu.
    /// </summary>
    internal static unsafe ulong GetSizeLimitCzs(NativeInterop.CzsHandle* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitCzt(NativeInterop.CztHandle* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitCzu(NativeInterop.CzuHandle* allocator)
    {
        // Fixed constant, with the allocator ignored; GetSizeLimitDay, GetSizeLimitDby and
        // GetMaxCountDby return the same value.
        return 209622091746699450ul;
    }

    /// <summary>
    /// Clears the first 8 bytes of the record and returns the same pointer, the same pattern ZeroIa
    /// uses.
    /// </summary>
    internal static unsafe NativeInterop.NativeRecord050* ZeroCrj(NativeInterop.NativeRecord050* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    internal static unsafe ulong GetSizeLimitDai(NativeInterop.DaiIterator* allocator)
    {
        return 60680079189834051ul;
    }

    internal static unsafe ulong GetSizeLimitDam(NativeInterop.DamIterator* allocator)
    {
        return 85401592933840516ul;
    }

    internal static unsafe ulong GetSizeLimitDaq(NativeInterop.DaqIterator* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitDau(NativeInterop.DauIterator* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitDay(NativeInterop.DayIterator* allocator)
    {
        return 209622091746699450ul;
    }

    /// <summary>
    /// The _Al argument is not read, and GetMaxCountDbi returns the identical value, so the size
    /// limit and the maximum count agree for Dbi allocators.
    /// </summary>
    internal static unsafe ulong GetSizeLimitDbi(NativeInterop.DbiIterator* _Al)
    {
        return 60680079189834051ul;
    }

    internal static unsafe ulong GetSizeLimitDbm(NativeInterop.DbmIterator* _Al)
    {
        return 85401592933840516ul;
    }

    internal static unsafe ulong GetSizeLimitDbq(NativeInterop.DbqIterator* _Al)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitDbu(NativeInterop.DbuIterator* _Al)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetSizeLimitDby(NativeInterop.DbyIterator* _Al)
    {
        return 209622091746699450ul;
    }

    /// <summary>
    /// Identical to GetSizeLimitDbi; if one of the two values is changed, the other no longer
    /// matches it.
    /// </summary>
    internal static unsafe ulong GetMaxCountDbi(NativeInterop.DbiIterator* allocator)
    {
        return 60680079189834051ul;
    }

    internal static unsafe ulong GetMaxCountDbm(NativeInterop.DbmIterator* allocator)
    {
        return 85401592933840516ul;
    }

    internal static unsafe ulong GetMaxCountDbq(NativeInterop.DbqIterator* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetMaxCountDbu(NativeInterop.DbuIterator* allocator)
    {
        return 576460752303423487ul;
    }

    internal static unsafe ulong GetMaxCountDby(NativeInterop.DbyIterator* allocator)
    {
        return 209622091746699450ul;
    }

    /// <summary>
    /// Treats any two Dbi allocators as equal without dereferencing either pointer, so null
    /// arguments are accepted. U1 marshalling sends the result across the native boundary as one
    /// byte.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDbi(NativeInterop.DbiIterator* left, NativeInterop.DbiIterator* right)
    {
        return true;
    }

    /// <summary>
    /// Returns its argument unchanged and makes no copy of the CAD layer info.
    /// </summary>
    internal static unsafe UGC.UGGeoLegend.CADLayerInfo* PassThroughCadLayerInfo(UGC.UGGeoLegend.CADLayerInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reports every pair of Dbm allocators as equal and reads neither argument.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDbm(NativeInterop.DbmIterator* left, NativeInterop.DbmIterator* right)
    {
        return true;
    }

    /// <summary>
    /// Returns the text style pointer as given; nothing is copied or checked.
    /// </summary>
    internal static unsafe UGC.UGTextStyle* PassThroughTextStyle(UGC.UGTextStyle* _Arg)
    {
        return _Arg;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDbq(NativeInterop.DbqIterator* left, NativeInterop.DbqIterator* right)
    {
        return true;
    }

    internal static unsafe UGC.UGGeoLegend.CADLayerGeoInfoList* PassThroughCadGeoInfoList(UGC.UGGeoLegend.CADLayerGeoInfoList* _Arg)
    {
        return _Arg;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDbu(NativeInterop.DbuIterator* left, NativeInterop.DbuIterator* right)
    {
        return true;
    }

    internal static unsafe UGC.UGGeoLegend.CADLayerTextInfo* PassThroughCadTextInfo(UGC.UGGeoLegend.CADLayerTextInfo* _Arg)
    {
        return _Arg;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDby(NativeInterop.DbyIterator* left, NativeInterop.DbyIterator* right)
    {
        return true;
    }

    internal static unsafe UGC.UGGeoLegend.LayerInfo* PassThroughLayerInfo(UGC.UGGeoLegend.LayerInfo* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns a default tag value; neither the iterator nor the pointer is read, so the result
    /// carries nothing but its type.
    /// </summary>
    internal static unsafe NativeInterop._Nonscalar_ptr_iterator_tag CreateNonscalarPtrIteratorTag(NativeInterop.EightByteBlock14* iterator, UGC.UGGeoMap*** pointer)
    {
        return default(NativeInterop._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Always true for Dbd allocators; neither pointer is dereferenced.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDbd(NativeInterop.DbdIterator* left, NativeInterop.DbdIterator* right)
    {
        return true;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AlwaysEqualDcd(NativeInterop.DcdIterator* left, NativeInterop.DcdIterator* right)
    {
        return true;
    }

    /// <summary>
    /// Empty body: destroying an element of this kind changes nothing, and neither the allocator
    /// nor the slot is read.
    /// </summary>
    internal static unsafe void ResetDbhPointer(NativeInterop.DbiIterator* allocator, NativeInterop.Record304Item01** _Ptr)
    {
    }

    internal static unsafe void ResetDblPointer(NativeInterop.DbmIterator* allocator, NativeInterop.Record216Item01** _Ptr)
    {
    }

    /// <summary>
    /// Runs FreeTextStyle on the element in place. The element's own storage is not deleted, and
    /// the allocator is not read.
    /// </summary>
    internal static unsafe void DestroyTextStyle(NativeInterop.DbmIterator* allocator, UGC.UGTextStyle* _Ptr)
    {
        FreeTextStyle(_Ptr);
    }

    internal static unsafe void ResetDbpPointer(NativeInterop.DbqIterator* allocator, NativeInterop.Record32Item01** _Ptr)
    {
    }

    internal static unsafe void ResetDbtPointer(NativeInterop.DbuIterator* allocator, NativeInterop.Record32Item02** _Ptr)
    {
    }

    internal static unsafe void ResetDbxPointer(NativeInterop.DbyIterator* allocator, NativeInterop.Record88Item01** _Ptr)
    {
    }

    /// <summary>
    /// Reinterprets the start of the LayerInfo as an OgdcUnicodeString and passes it to
    /// FreeUnicodeString; the LayerInfo's storage itself is not deleted here.
    /// </summary>
    internal static unsafe void DestroyLayerInfo(NativeInterop.DbyIterator* allocator, UGC.UGGeoLegend.LayerInfo* _Ptr)
    {
        FreeUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// Empty body; the allocator and the slot are left untouched.
    /// </summary>
    internal static unsafe void ResetDccPointer(NativeInterop.DcdIterator* allocator, NativeInterop.DccNode** _Ptr)
    {
    }

    /// <summary>
    /// Empty body; the node pointer is not read.
    /// </summary>
    internal static unsafe void ResetDcmPointer(NativeInterop.DcdIterator* allocator, NativeInterop.DcmNode* _Ptr)
    {
    }

    /// <summary>
    /// The same guarded 8-byte copy as ConstructPointerCopyDcc, for Record304Item01 slots: a null
    /// _Ptr does nothing, and delete runs only when the write throws.
    /// </summary>
    internal static unsafe void ConstructDbhPointerCopy(NativeInterop.DbiIterator* allocator, NativeInterop.Record304Item01** _Ptr, NativeInterop.Record304Item01** _V0)
    {
        NativeInterop.Record304Item01** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded 8-byte pointer copy for Record216Item01 slots; the allocator is not read.
    /// </summary>
    internal static unsafe void ConstructDblPointerCopy(NativeInterop.DbmIterator* allocator, NativeInterop.Record216Item01** _Ptr, NativeInterop.Record216Item01** _V0)
    {
        NativeInterop.Record216Item01** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded 8-byte pointer copy for Record32Item01 slots, with the same null and exception
    /// handling.
    /// </summary>
    internal static unsafe void ConstructDbpPointerCopy(NativeInterop.DbqIterator* allocator, NativeInterop.Record32Item01** _Ptr, NativeInterop.Record32Item01** _V0)
    {
        NativeInterop.Record32Item01** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded 8-byte pointer copy for Record32Item02 slots.
    /// </summary>
    internal static unsafe void ConstructDbtPointerCopy(NativeInterop.DbuIterator* allocator, NativeInterop.Record32Item02** _Ptr, NativeInterop.Record32Item02** _V0)
    {
        NativeInterop.Record32Item02** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded 8-byte pointer copy for Record88Item01 slots.
    /// </summary>
    internal static unsafe void ConstructDbxPointerCopy(NativeInterop.DbyIterator* allocator, NativeInterop.Record88Item01** _Ptr, NativeInterop.Record88Item01** _V0)
    {
        NativeInterop.Record88Item01** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Same body as ConstructPointerCopyDcc; the two differ only in the name of the unused
    /// allocator parameter.
    /// </summary>
    internal static unsafe void ConstructDccPointerCopy(NativeInterop.DcdIterator* allocator, NativeInterop.DccNode** _Ptr, NativeInterop.DccNode** _V0)
    {
        NativeInterop.DccNode** target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            *(long*)_Ptr = *(long*)_V0;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Runs FreeTextStyle, then deletes the storage only when bit 0 of _Flags is set. For example,
    /// _Flags 1 or 3 frees the storage, while 0 or 2 leaves it for the caller.
    /// </summary>
    internal static unsafe void* DeleteTextStyle(UGC.UGTextStyle* _Ptr, uint _Flags)
    {
        FreeTextStyle(_Ptr);
        if ((_Flags & 1u) != 0)
        {
            delete((void*)_Ptr);
        }
        // The same address comes back in both cases; once bit 0 has caused the delete, it must not
        // be dereferenced.
        return _Ptr;
    }

    /// <summary>
    /// Releases the leading OgdcUnicodeString through FreeUnicodeString, then deletes the LayerInfo
    /// storage only if bit 0 of _Flags is set. It returns _Ptr either way.
    /// </summary>
    internal static unsafe void* DeleteLayerInfo(UGC.UGGeoLegend.LayerInfo* _Ptr, uint _Flags)
    {
        FreeUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
        if ((_Flags & 1u) != 0)
        {
            delete((void*)_Ptr);
        }
        return _Ptr;
    }

    /// <summary>
    /// Equivalent to DeleteLayerInfo with _Flags 0: the contents are released and the storage is
    /// kept.
    /// </summary>
    internal static unsafe void ReleaseLayerInfo(UGC.UGGeoLegend.LayerInfo* _Ptr)
    {
        FreeUnicodeString((OGDC.OgdcUnicodeString*)_Ptr);
    }

    /// <summary>
    /// Fixed constant, with the allocator ignored; GetSizeLimitBjn, GetSizeLimitCki and
    /// GetMaxCountCki return the same number.
    /// </summary>
    internal static unsafe ulong GetSizeLimitAbm(NativeInterop.AbmTree* allocator)
    {
        return 384307168202282325ul;
    }

    /// <summary>
    /// The iterator's only 8 bytes hold the address of the current UGGeoMap* element, and that
    /// address is returned as is.
    /// </summary>
    internal static unsafe UGC.UGGeoMap** GetIteratorPointer(NativeInterop.EightByteBlock14* _This)
    {
        return *(UGC.UGGeoMap***)_This;
    }

    /// <summary>
    /// Moves forward by one 8-byte pointer slot. For example, an iterator holding 0x1000 then holds
    /// 0x1008. It returns the same iterator so calls can be chained.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock14* AdvanceIterator(NativeInterop.EightByteBlock14* _This)
    {
        *(long*)_This = *(long*)_This + 8L;
        return _This;
    }

    /// <summary>
    /// Compares only the stored addresses, so two iterators are equal exactly when they refer to
    /// the same slot; the elements are never read.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorNotEqual(NativeInterop.EightByteBlock14* _This, NativeInterop.EightByteBlock14* _Right)
    {
        return *(long*)_This != *(long*)_Right;
    }

    /// <summary>
    /// Passes the container to avqe, the same routine ReleaseIa uses, and returns the pointer
    /// unchanged.
    /// </summary>
    internal static unsafe NativeInterop.CkgValue* ReleaseCkg(NativeInterop.CkgValue* _Ptr_container)
    {
        avqe((NativeInterop.NativeRecord050*)_Ptr_container);
        return _Ptr_container;
    }

    internal static unsafe ulong GetSizeLimitBjn(NativeInterop.BjnAllocator* allocator)
    {
        return 384307168202282325ul;
    }

    /// <summary>
    /// The exact complement of IsIteratorNotEqual: it compares the two stored 8-byte addresses.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(NativeInterop.EightByteBlock14* _This, NativeInterop.EightByteBlock14* _Right)
    {
        return *(long*)_This == *(long*)_Right;
    }

    internal static unsafe ulong GetSizeLimitCki(NativeInterop.CkiAllocator* _Al)
    {
        return 384307168202282325ul;
    }

    /// <summary>
    /// Empty body: the target is not written, so the copy leaves the target iterator as it was.
    /// </summary>
    internal static unsafe void CopyIteratorNoOp(NativeInterop.EightByteBlock14* target, NativeInterop.EightByteBlock14* source)
    {
    }

    internal static unsafe ulong GetMaxCountCki(NativeInterop.CkiAllocator* allocator)
    {
        return 384307168202282325ul;
    }

    /// <summary>
    /// Copy-constructs a text style in place by calling awmf(_Ptr, _V0), the deep copy used by
    /// every text-style construct method here. A null _Ptr does nothing, and delete runs on the
    /// slot only if awmf throws.
    /// </summary>
    internal static unsafe void ConstructTextStyleCopyDam(NativeInterop.DamIterator* allocator, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
    {
        UGC.UGTextStyle* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            // The destination comes first and the source second; swapping them would overwrite the
            // source.
            awmf(_Ptr, _V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copy-constructs a CAD geo info list in place through auws, with both pointers reinterpreted
    /// as CzqHandle. A null destination is skipped, and delete runs only when auws throws.
    /// </summary>
    internal static unsafe void ConstructCadGeoInfoCopyDaq(NativeInterop.DaqIterator* allocator, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
    {
        UGC.UGGeoLegend.CADLayerGeoInfoList* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auws((NativeInterop.CzqHandle*)_Ptr, (NativeInterop.CzqHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copy-constructs a CAD text info in place through auwx on CzrHandle views of both pointers,
    /// with the same null check and throw-only delete.
    /// </summary>
    internal static unsafe void ConstructCadTextInfoCopyDau(NativeInterop.DauIterator* allocator, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
    {
        UGC.UGGeoLegend.CADLayerTextInfo* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auwx((NativeInterop.CzrHandle*)_Ptr, (NativeInterop.CzrHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Copies the UGGeoMap* stored at _V0 into _Ptr when _Ptr is not null. Unlike the Construct
    /// methods, it has no try/finally and never deletes.
    /// </summary>
    internal static unsafe void CopyGeoMapPointerDbe(NativeInterop.DbeIterator* allocator, UGC.UGGeoMap** _Ptr, UGC.UGGeoMap** _V0)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_V0;
        }
    }

    /// <summary>
    /// Empty body; the pointer slot is left untouched.
    /// </summary>
    internal static unsafe void ResetGeoMapPointerDbe(NativeInterop.DbeIterator* allocator, UGC.UGGeoMap** _Ptr)
    {
    }

    /// <summary>
    /// Returns _Node unchanged; the tree and value are not read, so no value is stored into the
    /// node.
    /// </summary>
    internal static unsafe NativeInterop.CkhNode* PassThroughNode(NativeInterop.AbmTree* tree, NativeInterop.CkhNode* _Node, NativeInterop.ValuePointer* value)
    {
        return _Node;
    }

    /// <summary>
    /// Frees the node with delete; the allocator argument is not read.
    /// </summary>
    internal static unsafe void FreeDccNode(NativeInterop.NativeBlock16Part043* allocator, NativeInterop.DccNode* _Pnode)
    {
        delete((void*)_Pnode);
    }

    /// <summary>
    /// The same in-place awmf copy as ConstructTextStyleCopyDam, with a Dbm allocator type that is
    /// not read.
    /// </summary>
    internal static unsafe void ConstructTextStyleCopyChecked(NativeInterop.DbmIterator* _Al, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
    {
        UGC.UGTextStyle* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            // If awmf throws here, constructed stays false and the finally block deletes the
            // partly built slot.
            awmf(_Ptr, _V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The auws copy with the null check and throw-only delete, for a Dbq allocator that is not
    /// read.
    /// </summary>
    internal static unsafe void ConstructCadGeoInfoCopyChecked(NativeInterop.DbqIterator* _Al, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
    {
        UGC.UGGeoLegend.CADLayerGeoInfoList* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auws((NativeInterop.CzqHandle*)_Ptr, (NativeInterop.CzqHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The auwx copy with the null check and throw-only delete, for a Dbu allocator.
    /// </summary>
    internal static unsafe void ConstructCadTextInfoCopyChecked(NativeInterop.DbuIterator* _Al, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
    {
        UGC.UGGeoLegend.CADLayerTextInfo* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auwx((NativeInterop.CzrHandle*)_Ptr, (NativeInterop.CzrHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe UGC.UGGeoMap** PassThroughGeoMapPointer(UGC.UGGeoMap** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same as CopyGeoMapPointerDbe for the Dbd allocator type: it writes 8 bytes only when _Ptr is
    /// not null.
    /// </summary>
    internal static unsafe void CopyGeoMapPointerDbd(NativeInterop.DbdIterator* _Al, UGC.UGGeoMap** _Ptr, UGC.UGGeoMap** _V0)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_V0;
        }
    }

    /// <summary>
    /// Empty body; destroying a UGGeoMap* slot does nothing here.
    /// </summary>
    internal static unsafe void ResetGeoMapPointerDbd(NativeInterop.DbdIterator* _Al, UGC.UGGeoMap** _Ptr)
    {
    }

    /// <summary>
    /// Returns the argument unchanged; PassThroughCkgIterator has the same body.
    /// </summary>
    internal static unsafe NativeInterop.CkgValue* PassThroughCkg(NativeInterop.CkgValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the bool pointer unchanged.
    /// </summary>
    internal static unsafe bool* PassThroughBoolPointer(bool* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeInterop.CkgValue* PassThroughCkgIterator(NativeInterop.CkgValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the node pointer unchanged.
    /// </summary>
    internal static unsafe NativeInterop.DcmNode* PassThroughDcm(NativeInterop.DcmNode* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Overwrites the pointer stored at _Ptr with the one at _Val without releasing the old
    /// pointee; a null _Ptr is skipped.
    /// </summary>
    internal static unsafe void AssignGeoMapPointer(NativeInterop.DbdIterator* allocator, UGC.UGGeoMap** _Ptr, UGC.UGGeoMap** _Val)
    {
        if (_Ptr != null)
        {
            *(long*)_Ptr = *(long*)_Val;
        }
    }

    /// <summary>
    /// A third copy of the guarded awmf construction, identical in behaviour to
    /// ConstructTextStyleCopyDam.
    /// </summary>
    internal static unsafe void ConstructTextStyleCopyFromDbm(NativeInterop.DbmIterator* allocator, UGC.UGTextStyle* _Ptr, UGC.UGTextStyle* _V0)
    {
        UGC.UGTextStyle* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            awmf(_Ptr, _V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded auws construction again, for a Dbq allocator that is not read.
    /// </summary>
    internal static unsafe void ConstructCadGeoInfoCopyFromDbq(NativeInterop.DbqIterator* allocator, UGC.UGGeoLegend.CADLayerGeoInfoList* _Ptr, UGC.UGGeoLegend.CADLayerGeoInfoList* _V0)
    {
        UGC.UGGeoLegend.CADLayerGeoInfoList* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auws((NativeInterop.CzqHandle*)_Ptr, (NativeInterop.CzqHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// The guarded auwx construction again, for a Dbu allocator that is not read.
    /// </summary>
    internal static unsafe void ConstructCadTextInfoCopyFromDbu(NativeInterop.DbuIterator* allocator, UGC.UGGeoLegend.CADLayerTextInfo* _Ptr, UGC.UGGeoLegend.CADLayerTextInfo* _V0)
    {
        UGC.UGGeoLegend.CADLayerTextInfo* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
                return;
            }
            auwx((NativeInterop.CzrHandle*)_Ptr, (NativeInterop.CzrHandle*)_V0);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Empty body; the slot keeps its pointer.
    /// </summary>
    internal static unsafe void ClearGeoMapPointer(NativeInterop.DbdIterator* allocator, UGC.UGGeoMap** _Ptr)
    {
    }

    /// <summary>
    /// Assignment goes through auws, the same routine the copy-construct methods use. It returns
    /// _This so assignments can be chained.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe UGC.UGGeoLegend.CADLayerGeoInfoList* AssignCadGeoInfoList(
      UGC.UGGeoLegend.CADLayerGeoInfoList* _This,
      UGC.UGGeoLegend.CADLayerGeoInfoList* _Right)
    {
        auws((NativeInterop.CzqHandle*)_This, (NativeInterop.CzqHandle*)_Right);
        return _This;
    }

    /// <summary>
    /// Assigns through auwx on CzrHandle views and returns _This for chaining.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static unsafe UGC.UGGeoLegend.CADLayerTextInfo* AssignCadTextInfo(
      UGC.UGGeoLegend.CADLayerTextInfo* _This,
      UGC.UGGeoLegend.CADLayerTextInfo* _Right)
    {
        auwx((NativeInterop.CzrHandle*)_This, (NativeInterop.CzrHandle*)_Right);
        return _This;
    }

    /// <summary>
    /// Reads the handler value from aacj once, then registers it with signal for seven signal
    /// numbers. The values signal returns are discarded, so earlier handlers are not kept. Every
    /// InstallSignalSet method has this shape with its own handler field.
    /// </summary>
    internal static unsafe void InstallSignalSetAacj()
    {
        long handler = aacj;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// The same seven registrations, using the handler stored in aafh.
    /// </summary>
    internal static unsafe void InstallSignalSetAafh()
    {
        long handler = aafh;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Copies the first 8 bytes of _Seq into the iterator, so the iterator starts at whatever
    /// address the sequence stores first. It returns the iterator for chaining.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock92* CopyUhToDdc(NativeInterop.Rivulet* _Seq, NativeInterop.EightByteBlock92* _For_iterator)
    {
        *(long*)_For_iterator = *(long*)_Seq;
        return _For_iterator;
    }

    /// <summary>
    /// Stores _Parg as the iterator's position; _Pvector is not read, so the iterator keeps no link
    /// back to its container.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock92* ConstructIteratorFromPointer(NativeInterop.EightByteBlock92* _This, uint* _Parg, NativeInterop._Container_base0* _Pvector)
    {
        *(uint**)_This = _Parg;
        return _This;
    }

    /// <summary>
    /// _Off counts 4-byte uint elements, not bytes. For example, _Off 3 adds 12 to the stored
    /// address, and _Off -2 subtracts 8.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock92* AdvanceDdcIterator(NativeInterop.EightByteBlock92* _This, long _Off)
    {
        *(long*)_This = *(long*)_This + _Off * 4L;
        return _This;
    }

    /// <summary>
    /// The same element-scaled advance as AdvanceDdcIterator, for EightByteBlock81 iterators.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock81* AdvanceAvIterator(NativeInterop.EightByteBlock81* _This, long _Off)
    {
        *(long*)_This = *(long*)_This + _Off * 4L;
        return _This;
    }

    /// <summary>
    /// Returns _Ret as given; the iterator argument is not read.
    /// </summary>
    internal static unsafe NativeInterop.random_access_iterator_tag* PassThroughRandomAccessTag(
      NativeInterop.random_access_iterator_tag* _Ret,
      uint** iterator)
    {
        return _Ret;
    }

    /// <summary>
    /// Returns null whatever the argument is.
    /// </summary>
    internal static unsafe uint* NullUintPointer(uint* iterator)
    {
        return null;
    }

    /// <summary>
    /// Empty body; the sequence and the range are left untouched.
    /// </summary>
    internal static unsafe void NoOpUintRange(NativeInterop.Rivulet* _This, uint* first, uint* last)
    {
    }

    internal static unsafe uint* PassThroughUintPointer(uint* _Src)
    {
        return _Src;
    }

    internal static unsafe NativeInterop.random_access_iterator_tag* PassThroughRandomAccessTagAlt(
      NativeInterop.random_access_iterator_tag* _Ret,
      uint** iterator)
    {
        return _Ret;
    }

    /// <summary>
    /// Passes the three range pointers to avxj with two null trailing arguments; the tag argument
    /// is not read.
    /// </summary>
    internal static unsafe void RotateUintRange(uint* _First, uint* _Mid, uint* _Last, NativeInterop.random_access_iterator_tag _Ugly)
    {
        avxj(_First, _Mid, _Last, null, null);
    }

    /// <summary>
    /// Moves the pointer held at *_Where by _Off uints. For example, 0x2000 with _Off 4 becomes
    /// 0x2010.
    /// </summary>
    internal static unsafe void AdvanceUintPointer(uint** _Where, long _Off)
    {
        *(long*)_Where = *(long*)_Where + _Off * 4L;
    }

    /// <summary>
    /// Returns a default tag; neither range pointer is read.
    /// </summary>
    internal static unsafe NativeInterop._Scalar_ptr_iterator_tag CreateScalarPtrIteratorTag(
      uint* first,
      uint* last)
    {
        return default(NativeInterop._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Always returns null; the argument is ignored.
    /// </summary>
    internal static unsafe long* NullLongPointer(uint* iterator)
    {
        return null;
    }

    /// <summary>
    /// The same arithmetic as AdvanceUintPointer; the tag only selects this overload and is never
    /// read.
    /// </summary>
    internal static unsafe void AdvanceUintPointerTagged(uint** _Where, long _Off, NativeInterop.random_access_iterator_tag _Ugly)
    {
        *(long*)_Where = *(long*)_Where + _Off * 4L;
    }

    /// <summary>
    /// Swaps through a temporary. When both pointers name the same uint, the value ends up
    /// unchanged.
    /// </summary>
    internal static unsafe void SwapUint(uint* _Left, uint* _Right)
    {
        uint num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    /// <summary>
    /// Identical to SwapUint.
    /// </summary>
    internal static unsafe void SwapUintAlt(uint* _Left, uint* _Right)
    {
        uint num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    internal static unsafe uint* PassThroughUintPointerAlt(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Registers the handler stored in aahq for the same seven signal numbers.
    /// </summary>
    internal static unsafe void InstallSignalSetAahq()
    {
        long handler = aahq;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Reinterprets the listener as a UGDrawGeoListener and passes it to awpb.
    /// </summary>
    internal static unsafe void ReleaseDrawGeoListener(UGGeoUserDefinedDrawingListener* listener)
    {
        awpb((UGC.UGDrawGeoListener*)listener);
    }

    /// <summary>
    /// Casts the map to an AbmTree and calls ahwm with the key pointer. Any nonzero result becomes
    /// byte 1 and zero becomes 0, so callers test the byte against 0 rather than against a managed
    /// bool.
    /// </summary>
    internal static unsafe byte ContainsKeyByte(OGDC.TeMap* _This, int* rkey)
    {
        return ahwm((NativeInterop.AbmTree*)_This, rkey) != 0ul
            ? (byte) 1
            : (byte) 0;
    }

    /// <summary>
    /// Returns _Ret unchanged; the tree is not read.
    /// </summary>
    internal static unsafe NativeInterop.bidirectional_iterator_tag* PassThroughBidirectionalTag(
      NativeInterop.bidirectional_iterator_tag* _Ret,
      NativeInterop.CkgValue* _Tree)
    {
        return _Ret;
    }

    /// <summary>
    /// Releases the header through alkc rather than avqe, the routine ReleaseCkg uses, and returns
    /// the same pointer.
    /// </summary>
    internal static unsafe NativeInterop.CkgValue* ReleaseCkgIterator(NativeInterop.CkgValue* _Header)
    {
        alkc((NativeInterop.NativeRecord050*)_Header);
        return _Header;
    }

    /// <summary>
    /// Registers the handler stored in aake for the seven signal numbers.
    /// </summary>
    internal static unsafe void InstallSignalSetAake()
    {
        long handler = aake;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Treats pWnd as the IntPtr form of a GCHandle and returns its Target cast to
    /// MapLayoutControl. The value must come from GCHandle.ToIntPtr. Every layout callback below
    /// calls this first and returns quietly when the result is null.
    /// </summary>
    internal static unsafe global::SuperMap.UI.MapLayoutControl ToMapLayoutControl(void* pWnd)
    {
        return (global::SuperMap.UI.MapLayoutControl) global::System.Runtime.InteropServices.GCHandle.FromIntPtr(
          new global::System.IntPtr(pWnd)).Target;
    }

    /// <summary>
    /// Sends message 1056 with zero parameters through SendNotifyMessageW, using data as the target
    /// window.
    /// </summary>
    internal static unsafe void LayoutInvalidateCallBack(void* data)
    {
        global::SuperMap.UI.MapLayoutControl.SendNotifyMessageW(data, 1056, 0U, 0U);
    }

    /// <summary>
    /// Copies the native cancel byte into the event args and raises OnElementDeleting, then writes
    /// the handler's Cancel back as 0 or 1 so the native side can see the decision. When no control
    /// is found, the byte is left as it was; pLayer is not read.
    /// </summary>
    internal static unsafe void LayoutElementDeletingCallBack(
      long pWnd,
      byte* bCancel,
      int nGeometryID,
      UGC.UGLayer* pLayer)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl != null)
        {
            global::SuperMap.Layout.ElementEventArgs elementEventArgs = new global::SuperMap.Layout.
              ElementEventArgs(
              nGeometryID,
              *bCancel != (byte) 0);
            mapLayoutControl.OnElementDeleting(elementEventArgs);
            *bCancel = elementEventArgs.Cancel ? (byte) 1 : (byte) 0;
        }
    }

    /// <summary>
    /// Refreshes MapLayout.Elements before raising OnElementDeleted, so handlers see the refreshed
    /// collection. The cancel byte is neither read nor written, and the args always carry Cancel
    /// false.
    /// </summary>
    internal static unsafe void LayoutElementDeletedCallBack(
      long pWnd,
      byte* bCancel,
      int nGeometryID,
      UGC.UGLayer* pLayer)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        mapLayoutControl.MapLayout.Elements.Refresh();
        global::SuperMap.Layout.ElementEventArgs elementEventArgs = new global::SuperMap.Layout.ElementEventArgs(
          nGeometryID,
          false);
        mapLayoutControl.OnElementDeleted(elementEventArgs);
    }

    /// <summary>
    /// Refreshes the element collection, then round-trips the cancel byte through OnElementAdded.
    /// Handlers see the incoming value and can change it.
    /// </summary>
    internal static unsafe void LayoutElementAddedCallBack(
      long pWnd,
      byte* bCancel,
      int nGeometryID,
      UGC.UGLayer* pLayer)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        // The refresh happens before the event, so a handler that reads Elements already sees the
        // state after the addition.
        mapLayoutControl.MapLayout.Elements.Refresh();
        global::SuperMap.Layout.ElementEventArgs elementEventArgs = new global::SuperMap.Layout.ElementEventArgs(
          nGeometryID,
          *bCancel != (byte) 0);
        mapLayoutControl.OnElementAdded(elementEventArgs);
        *bCancel = elementEventArgs.Cancel ? (byte) 1 : (byte) 0;
    }

    /// <summary>
    /// The same cancel round trip as the deleting callback, raised through OnElementModifying; no
    /// refresh happens beforehand.
    /// </summary>
    internal static unsafe void LayoutElementModifyingCallBack(
      long pWnd,
      byte* bCancel,
      int nGeometryID,
      UGC.UGLayer* pLayer)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl != null)
        {
            global::SuperMap.Layout.ElementEventArgs elementEventArgs = new global::SuperMap.Layout.
              ElementEventArgs(
              nGeometryID,
              *bCancel != (byte) 0);
            mapLayoutControl.OnElementModifying(elementEventArgs);
            *bCancel = elementEventArgs.Cancel ? (byte) 1 : (byte) 0;
        }
    }

    /// <summary>
    /// This callback has no cancel pointer, and unlike the added and deleted callbacks it raises
    /// OnElementModified without refreshing Elements first.
    /// </summary>
    internal static unsafe void LayoutElementModifiedCallBack(
      long pWnd,
      int nGeometryID,
      UGC.UGLayer* pLayer)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.Layout.ElementEventArgs elementEventArgs = new global::SuperMap.Layout.ElementEventArgs(
          nGeometryID,
          false);
        mapLayoutControl.OnElementModified(elementEventArgs);
    }

    /// <summary>
    /// Wraps the selected-geometry count in ElementSelectedEventArgs and raises OnElementSelected.
    /// </summary>
    internal static unsafe void LayoutElementSelectedCallBack(long pWnd, int nSelectedGeometryCount)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.Layout.ElementSelectedEventArgs selectedEventArgs = new global::SuperMap.Layout.
          ElementSelectedEventArgs(
          nSelectedGeometryCount);
        mapLayoutControl.OnElementSelected(selectedEventArgs);
    }

    /// <summary>
    /// Passes the count through to OnElementSelectChanged; nothing is written back to native code.
    /// </summary>
    internal static unsafe void LayoutElementSelectChangedCallBack(
      long pWnd,
      int nSelectedGeometryCount)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.Layout.ElementSelectChangedEventArgs selectChangedEventArgs = new global::SuperMap.Layout.
          ElementSelectChangedEventArgs(
          nSelectedGeometryCount);
        mapLayoutControl.OnElementSelectChanged(
          selectChangedEventArgs);
    }

    /// <summary>
    /// Passes the three coordinates to OnPointInputed and writes the handler's X, Y and Z back
    /// through the pointers, so a handler can move the input point. If no control is found, the
    /// values stay unchanged.
    /// </summary>
    internal static unsafe void LayoutPointInputCallBack(
      long pWnd,
      double* dx,
      double* dy,
      double* dz)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.UI.PointInputEventArgs pointInputEventArgs = new global::SuperMap.UI.PointInputEventArgs(
          *dx,
          *dy,
          *dz);
        mapLayoutControl.OnPointInputed(pointInputEventArgs);
        *dx = pointInputEventArgs.X;
        *dy = pointInputEventArgs.Y;
        *dz = pointInputEventArgs.Z;
    }

    /// <summary>
    /// Asks Map.IsEscape, with the layout action and the control's window handle, whether drawing
    /// should stop. The answer is ORed into the cancel byte, so an earlier cancel is never cleared:
    /// 0 with IsEscape true becomes 1, and 1 stays 1 either way. nPercent is not read.
    /// </summary>
    internal static unsafe void DrawContinuingCallBack(int nPercent, byte* bCancel, long pWnd)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.UI.Action layoutAction = mapLayoutControl.LayoutAction;
        global::System.IntPtr intPtr = mapLayoutControl.Handle;
        void* pError = intPtr.ToPointer();
        // m_needPaint is false only for the duration of the IsEscape check and is set back to true
        // right after it.
        mapLayoutControl.m_needPaint = false;
        *bCancel = (byte) ((global::SuperMap.Mapping.Map.IsEscape(layoutAction, pError)
          ? 1
          : 0) | *bCancel);
        mapLayoutControl.m_needPaint = true;
    }

    /// <summary>
    /// Maps the native selection type to an EditHandleType, has ComputeEditGeometries fill the
    /// region data for the pHandle array, and raises OnEditHandleMove with dx and dy. The cancel
    /// byte is neither read nor written, and the args always start with false.
    /// </summary>
    internal static unsafe void EditHandleMoveCallBack(
      long pWnd,
      byte* bCancel,
      int nEditSelType,
      int* pHandle,
      int nCount,
      double dx,
      double dy)
    {
        global::SuperMap.UI.MapLayoutControl mapLayoutControl = Module1.ToMapLayoutControl((void*) pWnd);
        if (mapLayoutControl == null)
        {
            return;
        }
        global::SuperMap.UI.EditHandleType editHandleType = global::SuperMap.Mapping.MappingConvertor.ToEditHandleType(
          nEditSelType);
        // These defaults, two empty arrays and a handle of -1, are what the event sees if
        // ComputeEditGeometries does not replace them.
        int[] regionIndex = new int[0];
        int regionHandle = -1;
        global::SuperMap.Data.Geometry[] regions = new global::SuperMap.Data.Geometry[0];
        global::SuperMap.UI.MapLayoutControl.ComputeEditGeometries(
          mapLayoutControl,
          pHandle,
          nCount,
          ref regionIndex,
          ref regionHandle,
          ref regions);
        global::SuperMap.UI.EditHandleEventArgs handleEventArgs = new global::SuperMap.UI.EditHandleEventArgs(
          dx,
          dy,
          editHandleType,
          false,
          regionIndex,
          regionHandle,
          regions);
        mapLayoutControl.OnEditHandleMove(handleEventArgs);
        // After the handler returns, the handles on every computed geometry are cleared; null
        // entries are skipped.
        foreach (global::SuperMap.Data.Geometry geometry in regions)
            geometry?.ClearHandle();
    }

    /// <summary>
    /// Passes the object straight to avzm.
    /// </summary>
    internal static unsafe void DestroyDdlObject(UGC.DdlObject* _This)
    {
        avzm(_This);
    }

    /// <summary>
    /// Reads the object's first 8 bytes as an int pointer and returns it without checking it.
    /// </summary>
    internal static unsafe int* GetDdmPointer(UGC.DdmObject* _This)
    {
        return *(int**)_This;
    }

    /// <summary>
    /// Clears the first 8 bytes and returns the same pointer.
    /// </summary>
    internal static unsafe NativeInterop.Record8Item18* ZeroBhx(NativeInterop.Record8Item18* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    internal static unsafe NativeInterop.Record8Item02* ZeroFk(NativeInterop.Record8Item02* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    internal static unsafe NativeInterop.Record8Item34* ZeroJd(NativeInterop.Record8Item34* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    /// <summary>
    /// Registers the handler value from aalk for the same seven signal numbers.
    /// </summary>
    internal static unsafe void InstallSignalSetAalk()
    {
        long handler = aalk;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aamc's handler for the seven signals, in the same order as the other installers.
    /// </summary>
    internal static unsafe void InstallSignalSetAamc()
    {
        long handler = aamc;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aamu's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAamu()
    {
        long handler = aamu;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aanm's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAanm()
    {
        long handler = aanm;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aaoe's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAaoe()
    {
        long handler = aaoe;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aaox's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAaox()
    {
        long handler = aaox;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aapp's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAapp()
    {
        long handler = aapp;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aaqo's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAaqo()
    {
        long handler = aaqo;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers aarq's handler for the seven signals.
    /// </summary>
    internal static unsafe void InstallSignalSetAarq()
    {
        long handler = aarq;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Clears the first 8 bytes and returns the same pointer for chaining.
    /// </summary>
    internal static unsafe NativeInterop.Record8Item30* ZeroBjh(NativeInterop.Record8Item30* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    /// <summary>
    /// Clears the first 8 bytes of the record and returns it.
    /// </summary>
    internal static unsafe NativeInterop.Record8Item14* ZeroFs(NativeInterop.Record8Item14* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    /// <summary>
    /// Clears the first 8 bytes of the record and returns it.
    /// </summary>
    internal static unsafe NativeInterop.Record8Item46* ZeroJg(NativeInterop.Record8Item46* _Addend)
    {
        *(long*)_Addend = 0L;
        return _Addend;
    }

    /// <summary>
    /// Registers aasi's handler for the seven signals; it differs from the other installers only in
    /// which field supplies the handler.
    /// </summary>
    internal static unsafe void InstallSignalSetAasi()
    {
        long handler = aasi;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }
}
