internal partial class Module1
{
    /// <summary>
    /// Largest element count whose byte size, at 8 bytes per pointer, still fits in a ulong.
    /// 2305843009213693951 is 2^61 - 1, so count * 8 is at most 2^64 - 8. A count of 2^61 would
    /// make count * 8 wrap to 0. AllocateGeoMapArray and AllocateGeoMapNodes therefore test against
    /// this bound before multiplying, and MaxSizeCzw and MaxSizeDbe report it as their limit.
    /// </summary>
    private const ulong MaxPointerArrayCount = 2305843009213693951ul;

    /// <summary>
    /// Copies one int from source into the storage at target. A null target skips the copy but
    /// still counts as success. The constructed flag becomes true only after the copy step. If
    /// reading source throws, the finally block sees false and passes the target address to delete,
    /// and the exception keeps propagating. The same null-check, copy and cleanup-on-failure shape
    /// recurs in the other slot-taking copy methods below.
    /// </summary>
    internal static unsafe void CopyConstructInt(NativeInterop.IntSlot* slot, int* target, int* source)
    {
        // Holds the address as it was on entry, so the cleanup call gets both the saved address
        // and the current one.
        int* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            // Set only after the copy has finished, so any exception raised by the dereference or
            // the copy leaves it false.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Reached only on the exceptional path. On the normal path the method returns with
                // nothing freed, and target stays owned by the caller.
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Byte counterpart of CopyConstructInt. A single byte is copied under the same
    /// flag-and-finally cleanup, and a null target is skipped without error.
    /// </summary>
    internal static unsafe void CopyConstructByte(NativeInterop.ByteSlot* slot, byte* target, byte* source)
    {
        byte* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Identity function that returns the pointer it was given. Nothing is dereferenced, so a null
    /// argument comes back null. The other AddressOf methods in this class follow the same pattern
    /// for their own pointer types.
    /// </summary>
    internal static unsafe byte* AddressOfByte(byte* value)
    {
        return value;
    }

    /// <summary>
    /// Unlike the int and byte versions, the copy itself is handed to awjy with the target and
    /// source pointers. Any exception thrown inside awjy lands in the finally block, which then
    /// calls delete on the target storage.
    /// </summary>
    internal static unsafe void CopyConstructUnicodeString(NativeInterop.UnicodeStringSlot* slot, OGDC.OgdcUnicodeString* target, OGDC.OgdcUnicodeString* source)
    {
        OGDC.OgdcUnicodeString* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                awjy(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    internal static unsafe OGDC.OgdcUnicodeString* AddressOfUnicodeString(OGDC.OgdcUnicodeString* value)
    {
        return value;
    }

    /// <summary>
    /// Same construct-or-clean-up pattern as CopyConstructUnicodeString, with the element copy
    /// delegated to awjq.
    /// </summary>
    internal static unsafe void CopyConstructNetCdfDim(NativeInterop.NetCdfDimSlot* slot, UGC.UGNetCDFDim* target, UGC.UGNetCDFDim* source)
    {
        UGC.UGNetCDFDim* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                awjq(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    internal static unsafe UGC.UGNetCDFDim* AddressOfNetCdfDim(UGC.UGNetCDFDim* value)
    {
        return value;
    }

    /// <summary>
    /// Copies only the pointer value. Afterwards target and source refer to the same geometry
    /// object, and no geometry is duplicated.
    /// </summary>
    internal static unsafe void CopyConstructGeometryPtr(NativeInterop.GeometryPtrSlot* slot, UGC.UGGeometry** target, UGC.UGGeometry** source)
    {
        UGC.UGGeometry** original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    internal static unsafe UGC.UGGeometry** AddressOfGeometryPtr(UGC.UGGeometry** value)
    {
        return value;
    }

    /// <summary>
    /// Shallow pointer copy, as in CopyConstructGeometryPtr. Both slots end up referring to the
    /// same UGModifyFieldInfo object.
    /// </summary>
    internal static unsafe void CopyConstructModifyFieldInfoPtr(NativeInterop.ModifyFieldInfoPtrSlot* slot, UGC.UGModifyFieldInfo** target, UGC.UGModifyFieldInfo** source)
    {
        UGC.UGModifyFieldInfo** original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    internal static unsafe UGC.UGModifyFieldInfo** AddressOfModifyFieldInfoPtr(UGC.UGModifyFieldInfo** value)
    {
        return value;
    }

    internal static unsafe UGC.tagWordItem* AddressOfWordItem(UGC.tagWordItem* value)
    {
        return value;
    }

    internal static unsafe UGC.UGLayerIsNullRecordset* AddressOfLayerIsNullRecordset(UGC.UGLayerIsNullRecordset* value)
    {
        return value;
    }

    /// <summary>
    /// Element copy is delegated to atza. If atza throws, the target storage goes to delete before
    /// the exception leaves this method.
    /// </summary>
    internal static unsafe void CopyConstructRecordsetWithLayer(NativeInterop.RecordsetWithLayerSlot* slot, UGC.UGRecordsetWithLayer* target, UGC.UGRecordsetWithLayer* source)
    {
        UGC.UGRecordsetWithLayer* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                atza(target, source);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    internal static unsafe UGC.UGRecordsetWithLayer* AddressOfRecordsetWithLayer(UGC.UGRecordsetWithLayer* value)
    {
        return value;
    }

    /// <summary>
    /// Its body is identical to CopyConstructInt's. Assigning into existing int storage uses the
    /// same null check, plain copy and cleanup-on-failure path.
    /// </summary>
    internal static unsafe void CopyAssignInt(NativeInterop.IntSlot* slot, int* target, int* source)
    {
        int* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Same body as CopyConstructByte. A single byte is copied when target is not null.
    /// </summary>
    internal static unsafe void CopyAssignByte(NativeInterop.ByteSlot* slot, byte* target, byte* source)
    {
        byte* original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Same shallow pointer assignment as CopyConstructGeometryPtr. Only the pointer is
    /// overwritten, and the geometry it previously referred to is not released here.
    /// </summary>
    internal static unsafe void CopyAssignGeometryPtr(NativeInterop.GeometryPtrSlot* slot, UGC.UGGeometry** target, UGC.UGGeometry** source)
    {
        UGC.UGGeometry** original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Assigns the pointer value the same way CopyConstructModifyFieldInfoPtr does. The object
    /// previously pointed to is left untouched.
    /// </summary>
    internal static unsafe void CopyAssignModifyFieldInfoPtr(NativeInterop.ModifyFieldInfoPtrSlot* slot, UGC.UGModifyFieldInfo** target, UGC.UGModifyFieldInfo** source)
    {
        UGC.UGModifyFieldInfo** original = target;
        bool constructed = false;
        try
        {
            if (target != null)
            {
                *target = *source;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(original, target);
            }
        }
    }

    /// <summary>
    /// Registers the value read from yyl as the handler for seven signal numbers, one signal call
    /// each. The value is read once into a local, so all seven registrations use the same handler.
    /// The return values of signal are discarded.
    /// </summary>
    internal static unsafe void RaiseDefaultSignalsA()
    {
        long handler = yyl;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Registers a handler for the same seven signal numbers, in the same order, as
    /// RaiseDefaultSignalsA, but takes it from yzd. Each signal call replaces the earlier
    /// registration for that number, so whichever of these methods runs last leaves its handler in
    /// place.
    /// </summary>
    internal static unsafe void RaiseDefaultSignalsB()
    {
        long handler = yzd;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Third variant of the registration sequence, with the handler value read from yzx.
    /// </summary>
    internal static unsafe void RaiseDefaultSignalsC()
    {
        long handler = yzx;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Translates a layout print format into the numeric file-type code used by UGC and returns it
    /// as an int. Each of the five formats maps one to one, with TIFF mapping to the member named
    /// TIF. Any other value, including an arbitrary int cast to the enum, throws
    /// InvalidEnumArgumentException carrying the argument name and its numeric value. Example:
    /// PrintFileType.PDF gives EmType.PDF, which is returned as (int)EmType.PDF.
    /// </summary>
    internal static int ToUgFileType(SuperMap.Layout.PrintFileType type)
    {
        UGC.UGFileType.EmType fileType;
        switch (type)
        {
            case SuperMap.Layout.PrintFileType.PNG:
                fileType = UGC.UGFileType.EmType.PNG;
                break;
            case SuperMap.Layout.PrintFileType.JPG:
                fileType = UGC.UGFileType.EmType.JPG;
                break;
            case SuperMap.Layout.PrintFileType.BMP:
                fileType = UGC.UGFileType.EmType.BMP;
                break;
            case SuperMap.Layout.PrintFileType.TIFF:
                fileType = UGC.UGFileType.EmType.TIF;
                break;
            case SuperMap.Layout.PrintFileType.PDF:
                fileType = UGC.UGFileType.EmType.PDF;
                break;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", (int)type, typeof(SuperMap.Layout.PrintFileType));
        }
        return (int)fileType;
    }

    /// <summary>
    /// Reverse of ToUgFileType. It casts the int back to EmType and picks the matching print
    /// format, with TIF going to TIFF. A round trip such as
    /// FromUgFileType(ToUgFileType(PrintFileType.JPG)) yields JPG. Codes outside the five handled
    /// EmType members throw InvalidEnumArgumentException carrying the raw int.
    /// </summary>
    internal static SuperMap.Layout.PrintFileType FromUgFileType(int type)
    {
        switch ((UGC.UGFileType.EmType)type)
        {
            case UGC.UGFileType.EmType.PDF:
                return SuperMap.Layout.PrintFileType.PDF;
            case UGC.UGFileType.EmType.TIF:
                return SuperMap.Layout.PrintFileType.TIFF;
            case UGC.UGFileType.EmType.BMP:
                return SuperMap.Layout.PrintFileType.BMP;
            case UGC.UGFileType.EmType.JPG:
                return SuperMap.Layout.PrintFileType.JPG;
            case UGC.UGFileType.EmType.PNG:
                return SuperMap.Layout.PrintFileType.PNG;
            default:
                throw new System.ComponentModel.InvalidEnumArgumentException("type", type, typeof(SuperMap.Layout.PrintFileType));
        }
    }

    internal static unsafe void RaiseDefaultSignalsD()
    {
        long handler = aabr;
        signal(2, handler);
        signal(4, handler);
        signal(8, handler);
        signal(11, handler);
        signal(15, handler);
        signal(21, handler);
        signal(22, handler);
    }

    /// <summary>
    /// Reinterprets both OGDC handles as the NativeInterop layout and lets auws perform the
    /// assignment. Target is returned so the result can be chained like an assignment expression.
    /// </summary>
    internal static unsafe OGDC.CziHandle* CopyAssignCzi(OGDC.CziHandle* target, OGDC.CziHandle* source)
    {
        auws((NativeInterop.CzqHandle*)target, (NativeInterop.CzqHandle*)source);
        return target;
    }

    /// <summary>
    /// Same cast-and-delegate shape as CopyAssignCzi, but through auwu. Whatever state source is
    /// left in is decided inside auwu.
    /// </summary>
    internal static unsafe OGDC.CziHandle* MoveAssignCzi(OGDC.CziHandle* target, OGDC.CziHandle* source)
    {
        auwu((NativeInterop.CzqHandle*)target, (NativeInterop.CzqHandle*)source);
        return target;
    }

    /// <summary>
    /// The Czj pair works like the Czi pair on the CzrHandle view: copy goes through auwx and move
    /// through auwz, and both return target.
    /// </summary>
    internal static unsafe OGDC.CzjHandle* CopyAssignCzj(OGDC.CzjHandle* target, OGDC.CzjHandle* source)
    {
        auwx((NativeInterop.CzrHandle*)target, (NativeInterop.CzrHandle*)source);
        return target;
    }

    internal static unsafe OGDC.CzjHandle* MoveAssignCzj(OGDC.CzjHandle* target, OGDC.CzjHandle* source)
    {
        auwz((NativeInterop.CzrHandle*)target, (NativeInterop.CzrHandle*)source);
        return target;
    }

    /// <summary>
    /// Czk pair on the CzsHandle view: copy through auxb, move through auxd.
    /// </summary>
    internal static unsafe OGDC.CzkHandle* CopyAssignCzk(OGDC.CzkHandle* target, OGDC.CzkHandle* source)
    {
        auxb((NativeInterop.CzsHandle*)target, (NativeInterop.CzsHandle*)source);
        return target;
    }

    internal static unsafe OGDC.CzkHandle* MoveAssignCzk(OGDC.CzkHandle* target, OGDC.CzkHandle* source)
    {
        auxd((NativeInterop.CzsHandle*)target, (NativeInterop.CzsHandle*)source);
        return target;
    }

    /// <summary>
    /// Czl pair on the CztHandle view: copy through auxf, move through auxh.
    /// </summary>
    internal static unsafe OGDC.CzlHandle* CopyAssignCzl(OGDC.CzlHandle* target, OGDC.CzlHandle* source)
    {
        auxf((NativeInterop.CztHandle*)target, (NativeInterop.CztHandle*)source);
        return target;
    }

    internal static unsafe OGDC.CzlHandle* MoveAssignCzl(OGDC.CzlHandle* target, OGDC.CzlHandle* source)
    {
        auxh((NativeInterop.CztHandle*)target, (NativeInterop.CztHandle*)source);
        return target;
    }

    /// <summary>
    /// Czm pair on the CzuHandle view: copy through auxi, move through auxk.
    /// </summary>
    internal static unsafe OGDC.CzmHandle* CopyAssignCzm(OGDC.CzmHandle* target, OGDC.CzmHandle* source)
    {
        auxi((NativeInterop.CzuHandle*)target, (NativeInterop.CzuHandle*)source);
        return target;
    }

    internal static unsafe OGDC.CzmHandle* MoveAssignCzm(OGDC.CzmHandle* target, OGDC.CzmHandle* source)
    {
        auxk((NativeInterop.CzuHandle*)target, (NativeInterop.CzuHandle*)source);
        return target;
    }

    /// <summary>
    /// Copy goes through auzy on the CzvHandle view. CopyAssignCzo uses the same routine, so
    /// CznHandle and CzoValue targets are handled identically.
    /// </summary>
    internal static unsafe OGDC.CznHandle* CopyAssignCzn(OGDC.CznHandle* target, OGDC.CznHandle* source)
    {
        auzy((NativeInterop.CzvHandle*)target, (NativeInterop.CzvHandle*)source);
        return target;
    }

    /// <summary>
    /// Runs awnu on the map first, then frees its storage only when bit 0 of flags is set. Example:
    /// flags 1 or 3 give awnu followed by delete; flags 0 or 2 give awnu only, and the memory stays
    /// with the caller. The map address is returned either way as an untyped pointer, so after a
    /// freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyMapOptionalFree(UGC.UGMap* map, uint flags)
    {
        awnu(map);
        if ((flags & 1u) != 0u)
        {
            delete(map);
        }
        return map;
    }

    /// <summary>
    /// Casts the OGDC node pointer to CzwNodeSet and passes it to avam, the same routine
    /// DestroyCzwNodes calls directly.
    /// </summary>
    internal static unsafe void DestroyCzpNodes(OGDC.CzpNode* node)
    {
        avam((NativeInterop.CzwNodeSet*)node);
    }

    /// <summary>
    /// Looks up key through auya, treating the map as a TreeBase, and returns the address of a
    /// UGMap pointer slot. The key is passed by address, not by value.
    /// </summary>
    internal static unsafe UGC.UGMap** FindMapSlotByKey(OGDC.TeMap* map, int* key)
    {
        return auya((NativeInterop.TreeBase*)map, key);
    }

    /// <summary>
    /// Release entry point for Czi handles through auyf. The Czj, Czk and Czl versions below use
    /// auyp, auyy and auzh, each after casting to the matching NativeInterop handle.
    /// </summary>
    internal static unsafe void DestroyCzi(OGDC.CziHandle* handle)
    {
        auyf((NativeInterop.CzqHandle*)handle);
    }

    internal static unsafe void DestroyCzj(OGDC.CzjHandle* handle)
    {
        auyp((NativeInterop.CzrHandle*)handle);
    }

    internal static unsafe void DestroyCzk(OGDC.CzkHandle* handle)
    {
        auyy((NativeInterop.CzsHandle*)handle);
    }

    internal static unsafe void DestroyCzl(OGDC.CzlHandle* handle)
    {
        auzh((NativeInterop.CztHandle*)handle);
    }

    /// <summary>
    /// Uses the same auzy call as CopyAssignCzn, here on a NativeInterop value instead of an OGDC
    /// handle. Target is returned for chaining.
    /// </summary>
    internal static unsafe NativeInterop.CzoValue* CopyAssignCzo(NativeInterop.CzoValue* target, NativeInterop.CzoValue* source)
    {
        auzy((NativeInterop.CzvHandle*)target, (NativeInterop.CzvHandle*)source);
        return target;
    }

    internal static unsafe void DestroyCzwNodes(NativeInterop.CzwNodeSet* nodes)
    {
        avam(nodes);
    }

    /// <summary>
    /// Frees the object whose address sits in the first 8 bytes of holder, while the holder itself
    /// stays allocated. The other single-argument Release methods in this class use the same
    /// dereference-then-delete step on their own holder types.
    /// </summary>
    internal static unsafe void ReleaseCzy(NativeInterop.Record16Item25* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseCzz(NativeInterop.Record16Item35* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDaa(NativeInterop.Record16Item24* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDab(NativeInterop.Record16Item26* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDac(NativeInterop.Record16Item27* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDad(NativeInterop.NativeBlock16Part098* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDae(NativeInterop.NativeBlock16Part043* holder)
    {
        delete(*(void**)holder);
    }

    /// <summary>
    /// Copies the leading 8 bytes of tree into result and returns result. No other part of the tree
    /// is read. The CopyCz...To and CopyCzvToDcb methods below do the same raw 8-byte copy for
    /// other handle types.
    /// </summary>
    internal static unsafe NativeInterop.IaValue* CopyAbmToIa(NativeInterop.AbmTree* tree, NativeInterop.IaValue* result)
    {
        *(long*)result = *(long*)tree;
        return result;
    }

    internal static unsafe NativeInterop.Record8Item07* CopyCzqToCyt(NativeInterop.CzqHandle* handle, NativeInterop.Record8Item07* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Calls auyf, the same routine DestroyCzi uses, for callers that already hold the
    /// NativeInterop handle type.
    /// </summary>
    internal static unsafe void DestroyCzqChain(NativeInterop.CzqHandle* handle)
    {
        auyf(handle);
    }

    internal static unsafe void ReleaseDah(NativeInterop.Record16Item07* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDahLink(NativeInterop.Record16Item07* holder, NativeInterop.DaiIterator* iterator)
    {
    }

    /// <summary>
    /// Returns the caller's result buffer as given. Neither holder nor result is read or written,
    /// and the other Begin and Advance iterator methods here behave the same way.
    /// </summary>
    internal static unsafe NativeInterop.DaiIterator* BeginDahIterator(NativeInterop.Record16Item07* holder, NativeInterop.DaiIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DaiIterator* AdvanceDaiIterator(NativeInterop.DaiIterator* iterator, NativeInterop.DaiIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.Record8Item15* CopyCzrToCyu(NativeInterop.CzrHandle* handle, NativeInterop.Record8Item15* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Same auyp call as DestroyCzj, taking the already-cast handle.
    /// </summary>
    internal static unsafe void DestroyCzrChain(NativeInterop.CzrHandle* handle)
    {
        auyp(handle);
    }

    internal static unsafe void ReleaseDal(NativeInterop.Record16Item17* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDalLink(NativeInterop.Record16Item17* holder, NativeInterop.DamIterator* iterator)
    {
    }

    internal static unsafe NativeInterop.DamIterator* BeginDamIterator(NativeInterop.Record16Item17* holder, NativeInterop.DamIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DamIterator* AdvanceDamIterator(NativeInterop.DamIterator* iterator, NativeInterop.DamIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.Record8Item06* CopyCzsToCyv(NativeInterop.CzsHandle* handle, NativeInterop.Record8Item06* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Same auyy call as DestroyCzk, taking the already-cast handle.
    /// </summary>
    internal static unsafe void DestroyCzsChain(NativeInterop.CzsHandle* handle)
    {
        auyy(handle);
    }

    internal static unsafe void ReleaseDap(NativeInterop.Record16Item06* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDapLink(NativeInterop.Record16Item06* holder, NativeInterop.DaqIterator* iterator)
    {
    }

    internal static unsafe NativeInterop.DaqIterator* BeginDaqIterator(NativeInterop.Record16Item06* holder, NativeInterop.DaqIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DaqIterator* AdvanceDaqIterator(NativeInterop.DaqIterator* iterator, NativeInterop.DaqIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.Record8Item08* CopyCztToCyw(NativeInterop.CztHandle* handle, NativeInterop.Record8Item08* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Same auzh call as DestroyCzl, taking the already-cast handle.
    /// </summary>
    internal static unsafe void DestroyCztChain(NativeInterop.CztHandle* handle)
    {
        auzh(handle);
    }

    internal static unsafe void ReleaseDat(NativeInterop.Record16Item08* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDatLink(NativeInterop.Record16Item08* holder, NativeInterop.DauIterator* iterator)
    {
    }

    internal static unsafe NativeInterop.DauIterator* BeginDauIterator(NativeInterop.Record16Item08* holder, NativeInterop.DauIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DauIterator* AdvanceDauIterator(NativeInterop.DauIterator* iterator, NativeInterop.DauIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.Record8Item09* CopyCzuToCyx(NativeInterop.CzuHandle* handle, NativeInterop.Record8Item09* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Releases through auzq. No other method in this class calls auzq.
    /// </summary>
    internal static unsafe void DestroyCzuChain(NativeInterop.CzuHandle* handle)
    {
        auzq(handle);
    }

    internal static unsafe void ReleaseDax(NativeInterop.Record16Item09* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe void ReleaseDaxLink(NativeInterop.Record16Item09* holder, NativeInterop.DayIterator* iterator)
    {
    }

    internal static unsafe NativeInterop.DayIterator* BeginDayIterator(NativeInterop.Record16Item09* holder, NativeInterop.DayIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DayIterator* AdvanceDayIterator(NativeInterop.DayIterator* iterator, NativeInterop.DayIterator* result)
    {
        return result;
    }

    /// <summary>
    /// Frees the block whose address is stored at the start of the list, using the same pattern as
    /// the Release methods above.
    /// </summary>
    internal static unsafe void ReleaseDba(NativeInterop.DbaList* holder)
    {
        delete(*(void**)holder);
    }

    internal static unsafe NativeInterop.DbbIterator* BeginDbbIterator(NativeInterop.DbaList* list, NativeInterop.DbbIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbbIterator* AdvanceDbbIterator(NativeInterop.DbbIterator* iterator, NativeInterop.DbbIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.EightByteBlock14* CopyCzwToCyy(NativeInterop.CzwNodeSet* nodes, NativeInterop.EightByteBlock14* result)
    {
        *(long*)result = *(long*)nodes;
        return result;
    }

    internal static unsafe void ClearCzwRange(NativeInterop.CzwNodeSet* nodes, UGC.UGGeoMap** first, UGC.UGGeoMap** last)
    {
    }

    internal static unsafe void ReleaseDbcLink(NativeInterop.Block24N32* block, NativeInterop.DbeIterator* iterator)
    {
    }

    internal static unsafe NativeInterop.DbeIterator* BeginDbeIterator(NativeInterop.Block24N32* block, NativeInterop.DbeIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbeIterator* AdvanceDbeIterator(NativeInterop.DbeIterator* iterator, NativeInterop.DbeIterator* result)
    {
        return result;
    }

    /// <summary>
    /// Counterpart of AllocateGeoMapArray, which obtains the block with new. It releases the block
    /// with delete, and freeing does not depend on count.
    /// </summary>
    internal static unsafe void DeallocateGeoMapArray(NativeInterop.DbeIterator* allocator, UGC.UGGeoMap** items, ulong count)
    {
        delete(items);
    }

    /// <summary>
    /// Reads the node address stored in the first 8 bytes of the iterator and returns that address
    /// plus 32 bytes. Example: a stored node pointer p yields p + 32. GetIaSecondPointer,
    /// GetCkgSecondPointer and GetCkgValuePointer compute the same offset.
    /// </summary>
    internal static unsafe NativeInterop.ValuePointer* GetIaValuePointer(NativeInterop.IaValue* iterator)
    {
        return (NativeInterop.ValuePointer*)(*(byte**)iterator + 32);
    }

    /// <summary>
    /// Strict ordering on the pointed-to ints. Example: 3 and 5 give true, while 5 and 5 give
    /// false, so equal keys count as equivalent rather than ordered. The comparer argument is not
    /// consulted.
    /// </summary>
    internal static unsafe bool LessThanInt(NativeInterop.LessComparer* comparer, int* left, int* right)
    {
        return *left < *right;
    }

    /// <summary>
    /// Stores the pointer returned by badf in the first 8 bytes of result and returns result. This
    /// turns a raw lookup result into an iterator-shaped value.
    /// </summary>
    internal static unsafe NativeInterop.CkgValue* FindCkgByKey(NativeInterop.AbmTree* tree, NativeInterop.CkgValue* result, int* key)
    {
        *(void**)result = badf(tree, key);
        return result;
    }

    /// <summary>
    /// Same iterator-filling step as FindCkgByKey, with the lookup done by avds.
    /// </summary>
    internal static unsafe NativeInterop.IaValue* FindIaByKey(NativeInterop.AbmTree* tree, NativeInterop.IaValue* result, int* key)
    {
        *(void**)result = avds(tree, key);
        return result;
    }

    internal static unsafe NativeInterop.DagAllocator* AddressOfDag(NativeInterop.DagAllocator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Frees a single node with delete. The holder is not touched.
    /// </summary>
    internal static unsafe void DeallocateDahNode(NativeInterop.Record16Item07* holder, NativeInterop.Record304Item01* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DaiIterator* AddressOfDai(NativeInterop.DaiIterator* iterator)
    {
        return iterator;
    }

    /// <summary>
    /// Returns iterator unchanged. The other argument is not read, and the other Wrap and Rebind
    /// methods below follow the same pattern.
    /// </summary>
    internal static unsafe NativeInterop.DaiIterator* WrapDaiWithDbi(NativeInterop.DaiIterator* iterator, NativeInterop.DbiIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbiIterator* RebindDbiAllocator(NativeInterop.DbiIterator* allocator, NativeInterop.DbiIterator* other)
    {
        return allocator;
    }

    /// <summary>
    /// Reinterprets a node address as a pointer to a node pointer, so callers can read or write the
    /// node's first 8 bytes as a link to another node. The other Cast...NodePointer methods do the
    /// same for their node types.
    /// </summary>
    internal static unsafe NativeInterop.Record304Item01** CastDbhNodePointer(NativeInterop.Record304Item01* node)
    {
        return (NativeInterop.Record304Item01**)node;
    }

    internal static unsafe NativeInterop.DakAllocator* AddressOfDak(NativeInterop.DakAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void DeallocateDalNode(NativeInterop.Record16Item17* holder, NativeInterop.Record216Item01* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DamIterator* AddressOfDam(NativeInterop.DamIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DamIterator* WrapDamWithDbm(NativeInterop.DamIterator* iterator, NativeInterop.DbmIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbmIterator* RebindDbmAllocator(NativeInterop.DbmIterator* allocator, NativeInterop.DbmIterator* other)
    {
        return allocator;
    }

    internal static unsafe NativeInterop.Record216Item01** CastDblNodePointer(NativeInterop.Record216Item01* node)
    {
        return (NativeInterop.Record216Item01**)node;
    }

    internal static unsafe NativeInterop.DaoAllocator* AddressOfDao(NativeInterop.DaoAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void DeallocateDapNode(NativeInterop.Record16Item06* holder, NativeInterop.Record32Item01* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DaqIterator* AddressOfDaq(NativeInterop.DaqIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DaqIterator* WrapDaqWithDbq(NativeInterop.DaqIterator* iterator, NativeInterop.DbqIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbqIterator* RebindDbqAllocator(NativeInterop.DbqIterator* allocator, NativeInterop.DbqIterator* other)
    {
        return allocator;
    }

    internal static unsafe NativeInterop.Record32Item01** CastDbpNodePointer(NativeInterop.Record32Item01* node)
    {
        return (NativeInterop.Record32Item01**)node;
    }

    internal static unsafe NativeInterop.DasAllocator* AddressOfDas(NativeInterop.DasAllocator* allocator)
    {
        return allocator;
    }

    internal static unsafe void DeallocateDatNode(NativeInterop.Record16Item08* holder, NativeInterop.Record32Item02* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DauIterator* AddressOfDau(NativeInterop.DauIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DauIterator* WrapDauWithDbu(NativeInterop.DauIterator* iterator, NativeInterop.DbuIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbuIterator* RebindDbuAllocator(NativeInterop.DbuIterator* allocator, NativeInterop.DbuIterator* other)
    {
        return allocator;
    }

    internal static unsafe NativeInterop.Record32Item02** CastDbtNodePointer(NativeInterop.Record32Item02* node)
    {
        return (NativeInterop.Record32Item02**)node;
    }

    internal static unsafe void DeallocateDaxNode(NativeInterop.Record16Item09* holder, NativeInterop.Record88Item01* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DayIterator* AddressOfDay(NativeInterop.DayIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DayIterator* WrapDayWithDby(NativeInterop.DayIterator* iterator, NativeInterop.DbyIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbyIterator* RebindDbyAllocator(NativeInterop.DbyIterator* allocator, NativeInterop.DbyIterator* other)
    {
        return allocator;
    }

    internal static unsafe NativeInterop.Record88Item01** CastDbxNodePointer(NativeInterop.Record88Item01* node)
    {
        return (NativeInterop.Record88Item01**)node;
    }

    /// <summary>
    /// Raw 8-byte copy of the handle's leading field into result, like CopyAbmToIa.
    /// </summary>
    internal static unsafe NativeInterop.DcbIterator* CopyCzvToDcb(NativeInterop.CzvHandle* handle, NativeInterop.DcbIterator* result)
    {
        *(long*)result = *(long*)handle;
        return result;
    }

    /// <summary>
    /// Returns the result buffer as passed. The handle is not read.
    /// </summary>
    internal static unsafe NativeInterop.LessComparer* GetBphFromCzv(NativeInterop.CzvHandle* handle, NativeInterop.LessComparer* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.LessComparer* GetBphFromDad(NativeInterop.NativeBlock16Part098* holder, NativeInterop.LessComparer* result)
    {
        return result;
    }

    internal static unsafe void ReleaseDadBph(NativeInterop.NativeBlock16Part098* holder, NativeInterop.LessComparer* comparer)
    {
    }

    internal static unsafe void ReleaseDbaDbb(NativeInterop.DbaList* list, NativeInterop.DbbIterator* iterator)
    {
    }

    /// <summary>
    /// Frees one node with delete. The list is not modified.
    /// </summary>
    internal static unsafe void DeallocateDbaNode(NativeInterop.DbaList* list, NativeInterop.DccNode* node)
    {
        delete(node);
    }

    internal static unsafe NativeInterop.DbbIterator* AddressOfDbb(NativeInterop.DbbIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbbIterator* WrapDbbWithDcd(NativeInterop.DbbIterator* iterator, NativeInterop.DcdIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DcdIterator* RebindDcdAllocator(NativeInterop.DcdIterator* allocator, NativeInterop.DcdIterator* other)
    {
        return allocator;
    }

    /// <summary>
    /// Reports the fixed element limit whatever nodes is. Because it matches the bound
    /// AllocateGeoMapArray enforces, a count checked against it can be multiplied by 8 without
    /// wrapping.
    /// </summary>
    internal static unsafe ulong MaxSizeCzw(NativeInterop.CzwNodeSet* nodes)
    {
        return MaxPointerArrayCount;
    }

    internal static unsafe NativeInterop.DbdIterator* AddressOfDbd(NativeInterop.DbdIterator* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Releases with delete a block obtained from AllocateGeoMapNodes. Count does not affect the
    /// call.
    /// </summary>
    internal static unsafe void DeallocateGeoMapNodes(NativeInterop.DbdIterator* allocator, UGC.UGGeoMap** items, ulong count)
    {
        delete(items);
    }

    internal static unsafe NativeInterop.DbeIterator* AddressOfDbe(NativeInterop.DbeIterator* allocator)
    {
        return allocator;
    }

    internal static unsafe NativeInterop.DbeIterator* WrapDbeWithDbd(NativeInterop.DbeIterator* allocator, NativeInterop.DbdIterator* other)
    {
        return allocator;
    }

    /// <summary>
    /// Allocates room for count UGGeoMap pointers at 8 bytes each. Example: count 4 asks new for 32
    /// bytes, and count 0 returns null without calling new.
    /// </summary>
    internal static unsafe UGC.UGGeoMap** AllocateGeoMapArray(NativeInterop.DbeIterator* allocator, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            // The bound test runs first and short-circuits, so count * 8 is never computed for a
            // count that would overflow. Example: count 2^61 fails the bound instead of asking new
            // for 0 bytes.
            if (MaxPointerArrayCount < count || (memory = @new(count * 8ul)) == null)
            {
                // If ReportAllocationFailure returns, the caller still receives null, the same
                // value a zero count produces, so callers cannot tell the two cases apart by the
                // result.
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGC.UGGeoMap**)memory;
    }

    internal static unsafe NativeInterop.DbdIterator* RebindDbdAllocator(NativeInterop.DbdIterator* allocator, NativeInterop.DbdIterator* other)
    {
        return allocator;
    }

    /// <summary>
    /// Same node-plus-32 computation as GetIaValuePointer.
    /// </summary>
    internal static unsafe NativeInterop.ValuePointer* GetIaSecondPointer(NativeInterop.IaValue* iterator)
    {
        return (NativeInterop.ValuePointer*)(*(byte**)iterator + 32);
    }

    /// <summary>
    /// Stores the node address in the first 8 bytes of the iterator and returns the iterator; the
    /// list is not read. The other Init...FromNode methods below follow the same pattern for their
    /// node and iterator types.
    /// </summary>
    internal static unsafe NativeInterop.Record8Item23* InitDafFromNode(NativeInterop.Record8Item23* iterator, NativeInterop.Record304Item01* node, NativeInterop.Record16Item43* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item07* InitCytFromNode(NativeInterop.Record8Item07* iterator, NativeInterop.Record304Item01* node, NativeInterop.Record16Item43* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item31* InitDajFromNode(NativeInterop.Record8Item31* iterator, NativeInterop.Record216Item01* node, NativeInterop.DboNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item15* InitCyuFromNode(NativeInterop.Record8Item15* iterator, NativeInterop.Record216Item01* node, NativeInterop.DboNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item22* InitDanFromNode(NativeInterop.Record8Item22* iterator, NativeInterop.Record32Item01* node, NativeInterop.Record16Item42* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item06* InitCyvFromNode(NativeInterop.Record8Item06* iterator, NativeInterop.Record32Item01* node, NativeInterop.Record16Item42* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item24* InitDarFromNode(NativeInterop.Record8Item24* iterator, NativeInterop.Record32Item02* node, NativeInterop.DbwNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item08* InitCywFromNode(NativeInterop.Record8Item08* iterator, NativeInterop.Record32Item02* node, NativeInterop.DbwNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item25* InitDavFromNode(NativeInterop.Record8Item25* iterator, NativeInterop.Record88Item01* node, NativeInterop.DcaNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item09* InitCyxFromNode(NativeInterop.Record8Item09* iterator, NativeInterop.Record88Item01* node, NativeInterop.DcaNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Stores the pointer-array address in the iterator's first 8 bytes. The container is not read.
    /// </summary>
    internal static unsafe NativeInterop.EightByteBlock14* InitCyyFromArg(NativeInterop.EightByteBlock14* iterator, UGC.UGGeoMap** value, NativeInterop._Container_base0* container)
    {
        *(void**)iterator = value;
        return iterator;
    }

    /// <summary>
    /// Adds 32 bytes to the node address held by the iterator, the same offset the Ia accessors
    /// use.
    /// </summary>
    internal static unsafe NativeInterop.ValuePointer* GetCkgSecondPointer(NativeInterop.CkgValue* iterator)
    {
        return (NativeInterop.ValuePointer*)(*(byte**)iterator + 32);
    }

    internal static unsafe NativeInterop.ValuePointer* AddressOfCpl(NativeInterop.ValuePointer* value)
    {
        return value;
    }

    /// <summary>
    /// Reinterprets the value address as an int pointer. Combined with GetCkgValuePointer, it reads
    /// the int located 32 bytes into the node. The tree is not read.
    /// </summary>
    internal static unsafe int* CastCplToIntPointer(NativeInterop.AbmTree* tree, NativeInterop.ValuePointer* value)
    {
        return (int*)value;
    }

    /// <summary>
    /// Delegates to avfx with two null arguments. The returned node type, Record304Item01, is the
    /// one DeallocateDahNode frees with delete.
    /// </summary>
    internal static unsafe NativeInterop.Record304Item01* AllocateDahNode(NativeInterop.Record16Item07* holder)
    {
        return avfx(holder, null, null);
    }

    internal static unsafe void DeallocateDaiNodes(NativeInterop.DaiIterator* allocator, NativeInterop.Record304Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DbiIterator* BeginDbiIterator(NativeInterop.DbiIterator* iterator, NativeInterop.DbiIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbiIterator* AddressOfDbi(NativeInterop.DbiIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbiIterator* WrapDbiWithDbi(NativeInterop.DbiIterator* iterator, NativeInterop.DbiIterator* other)
    {
        return iterator;
    }

    /// <summary>
    /// Node allocation through avfz with two null arguments, matching the type DeallocateDalNode
    /// frees.
    /// </summary>
    internal static unsafe NativeInterop.Record216Item01* AllocateDalNode(NativeInterop.Record16Item17* holder)
    {
        return avfz(holder, null, null);
    }

    internal static unsafe void DeallocateDamNodes(NativeInterop.DamIterator* allocator, NativeInterop.Record216Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DbmIterator* BeginDbmIterator(NativeInterop.DbmIterator* iterator, NativeInterop.DbmIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbmIterator* AddressOfDbm(NativeInterop.DbmIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbmIterator* WrapDbmWithDbm(NativeInterop.DbmIterator* iterator, NativeInterop.DbmIterator* other)
    {
        return iterator;
    }

    /// <summary>
    /// Node allocation through avgb with two null arguments, matching the type DeallocateDapNode
    /// frees.
    /// </summary>
    internal static unsafe NativeInterop.Record32Item01* AllocateDapNode(NativeInterop.Record16Item06* holder)
    {
        return avgb(holder, null, null);
    }

    internal static unsafe void DeallocateDaqNodes(NativeInterop.DaqIterator* allocator, NativeInterop.Record32Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DbqIterator* BeginDbqIterator(NativeInterop.DbqIterator* iterator, NativeInterop.DbqIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbqIterator* AddressOfDbq(NativeInterop.DbqIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbqIterator* WrapDbqWithDbq(NativeInterop.DbqIterator* iterator, NativeInterop.DbqIterator* other)
    {
        return iterator;
    }

    /// <summary>
    /// Node allocation through avgd with two null arguments, matching the type DeallocateDatNode
    /// frees.
    /// </summary>
    internal static unsafe NativeInterop.Record32Item02* AllocateDatNode(NativeInterop.Record16Item08* holder)
    {
        return avgd(holder, null, null);
    }

    internal static unsafe void DeallocateDauNodes(NativeInterop.DauIterator* allocator, NativeInterop.Record32Item02* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DbuIterator* BeginDbuIterator(NativeInterop.DbuIterator* iterator, NativeInterop.DbuIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbuIterator* AddressOfDbu(NativeInterop.DbuIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbuIterator* WrapDbuWithDbu(NativeInterop.DbuIterator* iterator, NativeInterop.DbuIterator* other)
    {
        return iterator;
    }

    /// <summary>
    /// Node allocation through avgf with two null arguments, matching the type DeallocateDaxNode
    /// frees.
    /// </summary>
    internal static unsafe NativeInterop.Record88Item01* AllocateDaxNode(NativeInterop.Record16Item09* holder)
    {
        return avgf(holder, null, null);
    }

    internal static unsafe void DeallocateDayNodes(NativeInterop.DayIterator* allocator, NativeInterop.Record88Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DbyIterator* BeginDbyIterator(NativeInterop.DbyIterator* iterator, NativeInterop.DbyIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbyIterator* AddressOfDby(NativeInterop.DbyIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DbyIterator* WrapDbyWithDby(NativeInterop.DbyIterator* iterator, NativeInterop.DbyIterator* other)
    {
        return iterator;
    }

    /// <summary>
    /// Reads the pointer stored at the start of the handle and returns it directly.
    /// GetCzvSizePointer and GetCzvTailPointer instead return addresses 8 and 16 bytes past that
    /// stored pointer, so the three give offsets 0, 8 and 16 into the same block.
    /// </summary>
    internal static unsafe NativeInterop.DccNode** GetCzvHeadPointer(NativeInterop.CzvHandle* handle)
    {
        return *(NativeInterop.DccNode***)handle;
    }

    internal static unsafe NativeInterop.DccNode** GetCzvTailPointer(NativeInterop.CzvHandle* handle)
    {
        // Offset 16 of the block the handle points to.
        return (NativeInterop.DccNode**)(*(byte**)handle + 16);
    }

    internal static unsafe NativeInterop.DccNode** GetCzvSizePointer(NativeInterop.CzvHandle* handle)
    {
        // Offset 8 of the same block.
        return (NativeInterop.DccNode**)(*(byte**)handle + 8);
    }

    internal static unsafe void DeallocateDbbNodes(NativeInterop.DbbIterator* allocator, NativeInterop.DccNode* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe NativeInterop.DcdIterator* BeginDcdIterator(NativeInterop.DcdIterator* iterator, NativeInterop.DcdIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DcdIterator* AddressOfDcd(NativeInterop.DcdIterator* iterator)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DcdIterator* WrapDcdWithDcd(NativeInterop.DcdIterator* iterator, NativeInterop.DcdIterator* other)
    {
        return iterator;
    }

    internal static unsafe NativeInterop.DccNode** CastDccNodePointer(NativeInterop.DccNode* node)
    {
        return (NativeInterop.DccNode**)node;
    }

    internal static unsafe NativeInterop.DbdIterator* BeginDbdIterator(NativeInterop.DbdIterator* iterator, NativeInterop.DbdIterator* result)
    {
        return result;
    }

    internal static unsafe NativeInterop.DbdIterator* WrapDbdWithDbd(NativeInterop.DbdIterator* allocator, NativeInterop.DbdIterator* other)
    {
        return allocator;
    }

    /// <summary>
    /// Same zero-count shortcut, overflow bound and failure report as AllocateGeoMapArray, here for
    /// the DbdIterator allocator. DeallocateGeoMapNodes releases its result.
    /// </summary>
    internal static unsafe UGC.UGGeoMap** AllocateGeoMapNodes(NativeInterop.DbdIterator* allocator, ulong count)
    {
        void* memory = null;
        if (count != 0ul)
        {
            if (MaxPointerArrayCount < count || (memory = @new(count * 8ul)) == null)
            {
                ReportAllocationFailure();
                return null;
            }
        }
        return (UGC.UGGeoMap**)memory;
    }

    /// <summary>
    /// Same fixed limit as MaxSizeCzw. It is independent of the allocator argument.
    /// </summary>
    internal static unsafe ulong MaxSizeDbe(NativeInterop.DbeIterator* allocator)
    {
        return MaxPointerArrayCount;
    }

    internal static unsafe NativeInterop.Record8Item39* InitCzaFromNode(NativeInterop.Record8Item39* iterator, NativeInterop.Record304Item01* node, NativeInterop.Record16Item43* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item47* InitCzbFromNode(NativeInterop.Record8Item47* iterator, NativeInterop.Record216Item01* node, NativeInterop.DboNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item38* InitCzcFromNode(NativeInterop.Record8Item38* iterator, NativeInterop.Record32Item01* node, NativeInterop.Record16Item42* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item40* InitCzdFromNode(NativeInterop.Record8Item40* iterator, NativeInterop.Record32Item02* node, NativeInterop.DbwNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    internal static unsafe NativeInterop.Record8Item41* InitCzeFromNode(NativeInterop.Record8Item41* iterator, NativeInterop.Record88Item01* node, NativeInterop.DcaNodeList* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Node address plus 32, identical to GetCkgSecondPointer.
    /// </summary>
    internal static unsafe NativeInterop.ValuePointer* GetCkgValuePointer(NativeInterop.CkgValue* iterator)
    {
        return (NativeInterop.ValuePointer*)(*(byte**)iterator + 32);
    }

    /// <summary>
    /// Stores the node address in the iterator's first 8 bytes. The list argument is not read.
    /// </summary>
    internal static unsafe NativeInterop.DcbIterator* InitDcbFromNode(NativeInterop.DcbIterator* iterator, NativeInterop.DccNode* node, NativeInterop.NativeRecord102* list)
    {
        *(void**)iterator = node;
        return iterator;
    }

    /// <summary>
    /// Equality depends on the first 8 bytes only, so two values holding the same leading pointer
    /// compare equal whatever follows.
    /// </summary>
    internal static unsafe bool EqualsCyz(NativeInterop.CyzEquatable* left, NativeInterop.CyzEquatable* right)
    {
        return *(long*)left == *(long*)right;
    }

    /// <summary>
    /// Exact negation of EqualsCyz, so for any pair exactly one of the two methods returns true.
    /// </summary>
    internal static unsafe bool NotEqualsCyz(NativeInterop.CyzEquatable* left, NativeInterop.CyzEquatable* right)
    {
        return !(*(long*)left == *(long*)right);
    }

    internal static unsafe NativeInterop.ValuePointer* IdentityCplPointer(NativeInterop.ValuePointer* value)
    {
        return value;
    }

    /// <summary>
    /// Frees the node block with delete. Count does not affect the call, and the two methods below
    /// behave the same way for their node types.
    /// </summary>
    internal static unsafe void DeallocateDbiNodes(NativeInterop.DbiIterator* allocator, NativeInterop.Record304Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe void DeallocateDbmNodes(NativeInterop.DbmIterator* allocator, NativeInterop.Record216Item01* nodes, ulong count)
    {
        delete(nodes);
    }

    internal static unsafe void DeallocateDbqNodes(NativeInterop.DbqIterator* allocator, NativeInterop.Record32Item01* nodes, ulong count)
    {
        delete(nodes);
    }
}
