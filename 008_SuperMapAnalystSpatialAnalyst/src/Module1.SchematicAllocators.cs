/*
 * Provides raw native-memory helpers for vectors and lists of schematic elements, edge IDs, edges,
 * nodes, connect-node pointers, polyline pointers, polygon pointers and list nodes. Each Allocate*
 * method returns null for a zero count. It also returns null after calling avsc when the count's
 * byte size would overflow a ulong or when @new yields null. The *MaxSize, *AllocatorMaxSize and
 * *MaxCountOf methods return the same per-type limit that the matching allocator checks, so a
 * count can be tested before allocating. Allocator copy, forward and assign helpers only return
 * one of the pointers they are given, and the *Equals and *AlwaysEqual helpers return fixed
 * answers. Iterator and cursor helpers write, read or compare a single pointer kept in the first
 * pointer-sized field of their object, and the Copy* methods pass a range to a helper together
 * with an iterator tag.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;


internal partial class Module1
{
    // delete and avsc are declared once, in Module1.cs.

    internal static unsafe GeoCore.UGSchematicCompactTree._Polyline** AllocatePolylinePointers(CppStandardLib.PolylineAllocator* thisptr, ulong _Count) {
        // Produces a buffer of _Count pointer slots of 8 bytes each. It returns null when _Count
        // is zero, when _Count is above the limit, or when @new yields null.
        void* buffer = null;
        if (_Count != 0) {
            // 2305843009213693951 is 2^61 − 1, the largest count whose product with 8 still fits
            // in a ulong (8 × (2^61 − 1) = 2^64 − 8). The test runs before the multiply because
            // _Count = 2^61 would otherwise wrap _Count * 8 to 0 bytes.
            if (2305843009213693951u < _Count) {
                // An oversized count goes through avsc first and then null is still returned, so a
                // caller that keeps going must handle a null buffer.
                avsc();
                return null;
            }
            // The byte size is the count times 8, one pointer per slot; 3 slots request 24 bytes.
            buffer = @new(_Count * 8);
            // A null from @new takes the same avsc-then-null path as the size check.
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        // When _Count is zero, buffer was never assigned, so the result is null rather than a
        // zero-length block.
        return (GeoCore.UGSchematicCompactTree._Polyline**)buffer;
    }

    /// <summary>
    /// Returns thisptr and leaves _Al unread, so nothing moves from one allocator object to the
    /// other.
    /// </summary>
    internal static unsafe CppStandardLib.PolylineAllocatorBase* ForwardPolylineVector(CppStandardLib.PolylineAllocatorBase* thisptr, CppStandardLib.PolylineAllocatorBase* _Al) {
        return thisptr;
    }

    /// <summary>
    /// This is the same 2^61 − 1 bound that AllocatePolylinePointers enforces, so a count that
    /// passes here also passes the allocation check.
    /// </summary>
    internal static unsafe ulong PolylineMaxSize(CppStandardLib.NativeBlock37* thisptr) {
        return 2305843009213693951u;
    }

    internal static unsafe void FreePolygonPointers(CppStandardLib.PolygonVectorBase* thisptr, GeoCore.UGSchematicCompactTree._Polygon** _Ptr, ulong __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// Copy construction reduces to returning thisptr; nothing is read from or written to the
    /// object.
    /// </summary>
    internal static unsafe CppStandardLib.PolygonAllocator* PolygonAllocatorCopy(CppStandardLib.PolygonAllocator* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// The two-argument form also returns thisptr without reading _Right, so the copy takes no data
    /// from its source.
    /// </summary>
    internal static unsafe CppStandardLib.PolygonAllocator* PolygonAllocatorCopy(CppStandardLib.PolygonAllocator* thisptr, CppStandardLib.PolygonVectorBase* _Right) {
        return thisptr;
    }

    internal static unsafe GeoCore.UGSchematicCompactTree._Polygon** AllocatePolygonPointers(CppStandardLib.PolygonAllocator* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            // The bound 2^61 − 1 keeps _Count * 8 within a ulong.
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree._Polygon**)buffer;
    }

    /// <summary>
    /// Returns thisptr; _Al is not copied into it.
    /// </summary>
    internal static unsafe CppStandardLib.PolygonVectorBase* ForwardPolygonVector(CppStandardLib.PolygonVectorBase* thisptr, CppStandardLib.PolygonVectorBase* _Al) {
        return thisptr;
    }

    /// <summary>
    /// Writes _Parg into the first pointer-sized field of the iterator object and returns that same
    /// object, so the call can be used directly as an iterator value. The container argument is not
    /// recorded.
    /// </summary>
    internal static unsafe CppStandardLib.TagYew* SetScheElementIterator(CppStandardLib.TagYew* __unnamed000, GeoCore.UGSchematicBase.ScheElement* _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicBase.ScheElement**)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Same pattern as SetScheElementIterator, storing a UGNetEdgeID pointer as the iterator's
    /// position.
    /// </summary>
    internal static unsafe CppStandardLib.LaneAlder* SetEdgeIdIterator(CppStandardLib.LaneAlder* __unnamed000, GeoCore.UGSchematicBase.UGNetEdgeID* _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicBase.UGNetEdgeID**)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Same pattern, for UGNetEdge elements.
    /// </summary>
    internal static unsafe CppStandardLib.TagAspen* SetEdgeIterator(CppStandardLib.TagAspen* __unnamed000, GeoCore.UGSchematicBase.UGNetEdge* _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicBase.UGNetEdge**)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Same pattern, for UGNetNode elements.
    /// </summary>
    internal static unsafe CppStandardLib.LaneBirch* SetNodeIterator(CppStandardLib.LaneBirch* __unnamed000, GeoCore.UGSchematicBase.UGNetNode* _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicBase.UGNetNode**)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Here _Parg points into an array of connect-node pointers, so the stored position is a
    /// pointer to a pointer.
    /// </summary>
    internal static unsafe CppStandardLib.LaneCedar* SetConnectNodeIterator(CppStandardLib.LaneCedar* __unnamed000, GeoCore.UGSchematicCompactTree.UGCTConnectNode** _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicCompactTree.UGCTConnectNode***)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Same pattern, over an array of polyline pointers.
    /// </summary>
    internal static unsafe CppStandardLib.LaneElm* SetPolylineIterator(CppStandardLib.LaneElm* __unnamed000, GeoCore.UGSchematicCompactTree._Polyline** _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicCompactTree._Polyline***)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Same pattern, over an array of polygon pointers.
    /// </summary>
    internal static unsafe CppStandardLib.LaneDogwood* SetPolygonIterator(CppStandardLib.LaneDogwood* __unnamed000, GeoCore.UGSchematicCompactTree._Polygon** _Parg, CppStandardLib._Container_base0* __unnamed002) {
        *(GeoCore.UGSchematicCompactTree._Polygon***)__unnamed000 = _Parg;
        return __unnamed000;
    }

    /// <summary>
    /// Returns _Right itself rather than a copy, and __unnamed000 is not read.
    /// </summary>
    internal static unsafe CppStandardLib.ScheElementAllocator* ForwardScheElementAllocator(CppStandardLib.ScheElementAllocator* __unnamed000, CppStandardLib.ScheElementAllocator* _Right) {
        return _Right;
    }

    /// <summary>
    /// Assignment returns thisptr without reading the source, so assigning one ScheElementAllocator
    /// to another copies nothing.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.ScheElementAllocator* AssignScheElementAllocator(CppStandardLib.ScheElementAllocator* thisptr, CppStandardLib.ScheElementAllocator* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// ScheElement storage is sized at 8 bytes per element. A count of 4 requests 32 bytes, and
    /// counts above 2^61 − 1 are refused before the multiply.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.ScheElement* AllocateScheElements(CppStandardLib.ScheElementAllocator* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.ScheElement*)buffer;
    }

    /// <summary>
    /// Reports the same 2^61 − 1 bound as AllocateScheElements, so both agree on the largest count.
    /// </summary>
    internal static unsafe ulong ScheElementMaxSize(CppStandardLib.ScheElementAllocator2* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Returns _Right; the first argument is not read.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeIdAllocator* ForwardEdgeIdAllocator(CppStandardLib.EdgeIdAllocator* __unnamed000, CppStandardLib.EdgeIdAllocator* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns the allocator it was called on.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeIdAllocator* EdgeIdAllocatorSelf(CppStandardLib.EdgeIdAllocator* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment copies nothing and hands back thisptr.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.EdgeIdAllocator* AssignEdgeIdAllocator(CppStandardLib.EdgeIdAllocator* thisptr, CppStandardLib.EdgeIdAllocator* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// UGNetEdgeID slots are 12 bytes each, so this path differs from the 8-byte allocators only in
    /// its limit and multiplier.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdgeID* AllocateEdgeIds(CppStandardLib.EdgeIdAllocator* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            // 1537228672809129301 is the floor of (2^64 − 1) / 12, the largest count whose byte
            // size fits in a ulong. One more would make _Count * 12 overflow.
            if (1537228672809129301u < _Count) {
                avsc();
                return null;
            }
            // For example, 10 edge IDs request 120 bytes.
            buffer = @new(_Count * 12);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetEdgeID*)buffer;
    }

    /// <summary>
    /// Matches the bound in AllocateEdgeIds.
    /// </summary>
    internal static unsafe ulong EdgeIdMaxSize(CppStandardLib.EdgeIdTraits* thisptr) {
        return 1537228672809129301u;
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeAllocator* ForwardEdgeAllocator(CppStandardLib.EdgeAllocator* __unnamed000, CppStandardLib.EdgeAllocator* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.EdgeAllocator* EdgeAllocatorSelf(CppStandardLib.EdgeAllocator* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.EdgeAllocator* AssignEdgeAllocator(CppStandardLib.EdgeAllocator* thisptr, CppStandardLib.EdgeAllocator* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// UGNetEdge storage takes 24 bytes per element.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdge* AllocateEdges(CppStandardLib.EdgeAllocator* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            // 768614336404564650 is the floor of (2^64 − 1) / 24, so _Count * 24 cannot wrap for
            // any count that passes.
            if (768614336404564650u < _Count) {
                avsc();
                return null;
            }
            // For example, 3 edges request 72 bytes.
            buffer = @new(_Count * 24);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetEdge*)buffer;
    }

    /// <summary>
    /// Matches the bound in AllocateEdges.
    /// </summary>
    internal static unsafe ulong EdgeMaxSize(CppStandardLib.EdgeTraits* thisptr) {
        return 768614336404564650u;
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.NodeAllocator2* ForwardNodeAllocator(CppStandardLib.NodeAllocator2* __unnamed000, CppStandardLib.NodeAllocator2* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.NodeAllocator2* NodeAllocatorSelf(CppStandardLib.NodeAllocator2* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.NodeAllocator2* AssignNodeAllocator(CppStandardLib.NodeAllocator2* thisptr, CppStandardLib.NodeAllocator2* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// UGNetNode storage takes 16 bytes per element.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetNode* AllocateNodes(CppStandardLib.NodeAllocator2* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            // 1152921504606846975 is 2^60 − 1; times 16 that gives 2^64 − 16, the largest multiple
            // of 16 that fits in a ulong.
            if (1152921504606846975u < _Count) {
                avsc();
                return null;
            }
            // For example, 2 nodes request 32 bytes.
            buffer = @new(_Count * 16);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetNode*)buffer;
    }

    /// <summary>
    /// Matches the bound in AllocateNodes.
    /// </summary>
    internal static unsafe ulong NodeMaxSize(CppStandardLib.NodeTraits* thisptr) {
        return 1152921504606846975u;
    }

    /// <summary>
    /// Reads the pointer stored at the start of thisptr and returns it as the begin position.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerVectorBegin(CppStandardLib.NodeBaseStorage* thisptr) {
        return *(CppStandardLib.HeadNodeLink***)thisptr;
    }

    /// <summary>
    /// Derived from that same stored pointer plus 16 bytes: if the stored pointer is p, the result
    /// is p advanced by two 8-byte slots.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerVectorCapacityEnd(CppStandardLib.NodeBaseStorage* thisptr) {
        return (CppStandardLib.HeadNodeLink**)(*(byte**)thisptr + 16);
    }

    /// <summary>
    /// Derived as the stored pointer p plus 8 bytes, one slot past p.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerVectorEnd(CppStandardLib.NodeBaseStorage* thisptr) {
        return (CppStandardLib.HeadNodeLink**)(*(byte**)thisptr + 8);
    }

    /// <summary>
    /// Passes _Ptr to delete as a single block; _Count does not change the call.
    /// </summary>
    internal static unsafe void FreePointerNodes(CppStandardLib.HeadNodeAllocatorBase* thisptr, CppStandardLib.HeadNodeLink* _Ptr, ulong _Count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeAllocatorRebind* ForwardPointerNodeAllocator(CppStandardLib.HeadNodeAllocatorRebind* __unnamed000, CppStandardLib.HeadNodeAllocatorRebind* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeAllocatorRebind* PointerNodeAllocatorSelf(CppStandardLib.HeadNodeAllocatorRebind* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.HeadNodeAllocatorRebind* AssignPointerNodeAllocator(CppStandardLib.HeadNodeAllocatorRebind* thisptr, CppStandardLib.HeadNodeAllocatorRebind* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// Reinterprets a list node pointer as a pointer to its first pointer-sized field, so a caller
    /// can read or write the node's leading link through it.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerNodeAsVector(CppStandardLib.HeadNodeLink* _Pnode) {
        return (CppStandardLib.HeadNodeLink**)_Pnode;
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.ConnectNodeAllocator* ForwardConnectNodeAllocator(CppStandardLib.ConnectNodeAllocator* __unnamed000, CppStandardLib.ConnectNodeAllocator* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.ConnectNodeAllocator* ConnectNodeAllocatorSelf(CppStandardLib.ConnectNodeAllocator* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.ConnectNodeAllocator* AssignConnectNodeAllocator(CppStandardLib.ConnectNodeAllocator* thisptr, CppStandardLib.ConnectNodeAllocator* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// Connect-node storage holds 8-byte pointers, so the 2^61 − 1 bound applies; 6 pointers
    /// request 48 bytes.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree.UGCTConnectNode** AllocateConnectNodes(CppStandardLib.ConnectNodeAllocator* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree.UGCTConnectNode**)buffer;
    }

    /// <summary>
    /// Matches the bound in AllocateConnectNodes.
    /// </summary>
    internal static unsafe ulong ConnectNodeMaxSize(CppStandardLib.ConnectNodeTraits* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.PolylineAllocatorBase* ForwardPolylineAllocator(CppStandardLib.PolylineAllocatorBase* __unnamed000, CppStandardLib.PolylineAllocatorBase* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.PolylineAllocatorBase* PolylineAllocatorSelf(CppStandardLib.PolylineAllocatorBase* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.PolylineAllocatorBase* AssignPolylineAllocator(CppStandardLib.PolylineAllocatorBase* thisptr, CppStandardLib.PolylineAllocatorBase* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// Applies the same checks and 8-byte slot size as AllocatePolylinePointers, reached through
    /// PolylineAllocatorBase instead.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polyline** AllocatePolylines(CppStandardLib.PolylineAllocatorBase* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree._Polyline**)buffer;
    }

    /// <summary>
    /// Same 2^61 − 1 bound as both polyline allocators.
    /// </summary>
    internal static unsafe ulong PolylinePointerMaxSize(CppStandardLib.PolylineAllocator* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Returns _Right unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.PolygonVectorBase* ForwardPolygonAllocator(CppStandardLib.PolygonVectorBase* __unnamed000, CppStandardLib.PolygonVectorBase* _Right) {
        return _Right;
    }

    /// <summary>
    /// Returns thisptr.
    /// </summary>
    internal static unsafe CppStandardLib.PolygonVectorBase* PolygonAllocatorSelf(CppStandardLib.PolygonVectorBase* thisptr) {
        return thisptr;
    }

    /// <summary>
    /// Assignment reads nothing from the source allocator.
    /// </summary>
    [SpecialName]
    internal static unsafe CppStandardLib.PolygonVectorBase* AssignPolygonAllocator(CppStandardLib.PolygonVectorBase* thisptr, CppStandardLib.PolygonVectorBase* __unnamed001) {
        return thisptr;
    }

    /// <summary>
    /// Applies the same 8-byte checks as AllocatePolygonPointers, reached through
    /// PolygonVectorBase.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polygon** AllocatePolygons(CppStandardLib.PolygonVectorBase* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree._Polygon**)buffer;
    }

    /// <summary>
    /// Same 2^61 − 1 bound as both polygon allocators.
    /// </summary>
    internal static unsafe ulong PolygonMaxSize(CppStandardLib.PolygonAllocator* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Sets the iterator's first field to _Pnode and does not store _Plist, so the iterator carries
    /// only its current node.
    /// </summary>
    internal static unsafe CppStandardLib.NodeBaseIterator* MakePointerIterator(CppStandardLib.NodeBaseIterator* thisptr, CppStandardLib.HeadNodeLink* _Pnode, CppStandardLib.PointerList* _Plist) {
        *(CppStandardLib.HeadNodeLink**)thisptr = _Pnode;
        return thisptr;
    }

    /// <summary>
    /// Two cursors are equal when their first pointer fields hold the same address; no other bytes
    /// of either object are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerCursorEquals(CppStandardLib.Block8Record21* __unnamed000, CppStandardLib.Block8Record21* _Right) {
        return *(void**)__unnamed000 == *(void**)_Right;
    }

    /// <summary>
    /// Returns the exact negation of PointerCursorEquals for the same two cursors.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerCursorNotEquals(CppStandardLib.Block8Record21* __unnamed000, CppStandardLib.Block8Record21* _Right) {
        return *(void**)__unnamed000 != *(void**)_Right;
    }

    /// <summary>
    /// The allocator-argument forms return the same constants as the member forms above, so every
    /// size query for one element type agrees.
    /// </summary>
    internal static unsafe ulong ScheElementAllocatorMaxSize(CppStandardLib.ScheElementAllocator* _Al) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Same 12-byte-element bound as AllocateEdgeIds.
    /// </summary>
    internal static unsafe ulong EdgeIdAllocatorMaxSize(CppStandardLib.EdgeIdAllocator* _Al) {
        return 1537228672809129301u;
    }

    /// <summary>
    /// Same 24-byte-element bound as AllocateEdges.
    /// </summary>
    internal static unsafe ulong EdgeAllocatorMaxSize(CppStandardLib.EdgeAllocator* _Al) {
        return 768614336404564650u;
    }

    /// <summary>
    /// Same 16-byte-element bound as AllocateNodes.
    /// </summary>
    internal static unsafe ulong NodeAllocatorMaxSize(CppStandardLib.NodeAllocator2* _Al) {
        return 1152921504606846975u;
    }

    /// <summary>
    /// Passes _Ptr to delete as one block; the count argument does not change the call.
    /// </summary>
    internal static unsafe void FreePointerNodeAllocation(CppStandardLib.HeadNodeAllocatorRebind* __unnamed000, CppStandardLib.HeadNodeLink* _Ptr, ulong __unnamed001) {
        delete(_Ptr);
    }

    /// <summary>
    /// Same 8-byte bound as AllocateConnectNodes.
    /// </summary>
    internal static unsafe ulong ConnectNodeAllocatorMaxSize(CppStandardLib.ConnectNodeAllocator* _Al) {
        return 2305843009213693951u;
    }

    internal static unsafe ulong PolylineAllocatorMaxSize(CppStandardLib.PolylineAllocatorBase* _Al) {
        return 2305843009213693951u;
    }

    internal static unsafe ulong PolygonAllocatorMaxSize(CppStandardLib.PolygonVectorBase* _Al) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Works like MakePointerIterator: it stores _Pnode in the first field of a Block8Record21,
    /// which PointerCursorEquals later compares.
    /// </summary>
    internal static unsafe CppStandardLib.Block8Record21* MakePointerCursor(CppStandardLib.Block8Record21* thisptr, CppStandardLib.HeadNodeLink* _Pnode, CppStandardLib.PointerList* _Plist) {
        *(CppStandardLib.HeadNodeLink**)thisptr = _Pnode;
        return thisptr;
    }

    /// <summary>
    /// Passes the step to amjl by viewing the cursor as a PointerHolderCursor, which fits because
    /// MakePointerCursor and PointerNodeOf both use the node pointer in the first field. It returns
    /// the cursor so the call can be chained.
    /// </summary>
    internal static unsafe CppStandardLib.Block8Record21* AdvancePointerCursor(CppStandardLib.Block8Record21* thisptr) {
        amjl(((CppStandardLib.PointerHolderCursor*)thisptr));
        return thisptr;
    }

    /// <summary>
    /// Reads back the node pointer kept in the first field of the cursor.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink* PointerNodeOf(CppStandardLib.PointerHolderCursor* thisptr) {
        return *(CppStandardLib.HeadNodeLink**)thisptr;
    }

    /// <summary>
    /// Same 8-byte-element bound as AllocateScheElements.
    /// </summary>
    internal static unsafe ulong ScheElementMaxCountOf(CppStandardLib.ScheElementAllocator* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Same bound as AllocateEdgeIds.
    /// </summary>
    internal static unsafe ulong EdgeIdMaxCountOf(CppStandardLib.EdgeIdAllocator* thisptr) {
        return 1537228672809129301u;
    }

    /// <summary>
    /// Same bound as AllocateEdges.
    /// </summary>
    internal static unsafe ulong EdgeMaxCountOf(CppStandardLib.EdgeAllocator* thisptr) {
        return 768614336404564650u;
    }

    /// <summary>
    /// Same bound as AllocateNodes.
    /// </summary>
    internal static unsafe ulong NodeMaxCountOf(CppStandardLib.NodeAllocator2* thisptr) {
        return 1152921504606846975u;
    }

    /// <summary>
    /// Same 8-byte-element bound as AllocateConnectNodes.
    /// </summary>
    internal static unsafe ulong ConnectNodeMaxCountOf(CppStandardLib.ConnectNodeAllocator* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Same 8-byte-element bound as the polyline allocators.
    /// </summary>
    internal static unsafe ulong PolylineMaxCountOf(CppStandardLib.PolylineAllocatorBase* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Same 8-byte-element bound as the polygon allocators.
    /// </summary>
    internal static unsafe ulong PolygonMaxCountOf(CppStandardLib.PolygonVectorBase* thisptr) {
        return 2305843009213693951u;
    }

    /// <summary>
    /// Writes _Pnode into the holder's first field; this is the field that PointerNodeOf reads.
    /// </summary>
    internal static unsafe CppStandardLib.PointerHolderCursor* MakePointerHolder(CppStandardLib.PointerHolderCursor* thisptr, CppStandardLib.HeadNodeLink* _Pnode, CppStandardLib.PointerList* _Plist) {
        *(CppStandardLib.HeadNodeLink**)thisptr = _Pnode;
        return thisptr;
    }

    /// <summary>
    /// List node storage takes 48 bytes per node, the largest element size in this class.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink* AllocatePointerNodes(CppStandardLib.HeadNodeAllocatorBase* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            // 384307168202282325 is the floor of (2^64 − 1) / 48, so _Count * 48 stays within a
            // ulong for any accepted count.
            if (384307168202282325u < _Count) {
                avsc();
                return null;
            }
            // For example, 2 nodes request 96 bytes.
            buffer = @new(_Count * 48);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (CppStandardLib.HeadNodeLink*)buffer;
    }

    /// <summary>
    /// Uses the same checks and 48-byte node size as AllocatePointerNodes, reached through
    /// HeadNodeAllocatorRebind.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink* AllocatePointerNodeSpace(CppStandardLib.HeadNodeAllocatorRebind* thisptr, ulong _Count) {
        void* buffer = null;
        if (_Count != 0) {
            if (384307168202282325u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 48);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (CppStandardLib.HeadNodeLink*)buffer;
    }

    /// <summary>
    /// Reports the two allocators as unequal for any pair of arguments, including two identical
    /// pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScheElementAllocatorEquals(CppStandardLib.ScheElementAllocator2* _Left, CppStandardLib.ScheElementAllocator2* _Right) {
        return false;
    }

    /// <summary>
    /// Returns false for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeIdAllocatorEquals(CppStandardLib.EdgeIdTraits* _Left, CppStandardLib.EdgeIdTraits* _Right) {
        return false;
    }

    /// <summary>
    /// Returns false for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeAllocatorEquals(CppStandardLib.EdgeTraits* _Left, CppStandardLib.EdgeTraits* _Right) {
        return false;
    }

    /// <summary>
    /// Returns false for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeAllocatorEquals(CppStandardLib.NodeTraits* _Left, CppStandardLib.NodeTraits* _Right) {
        return false;
    }

    /// <summary>
    /// Returns its first argument; the allocator argument is not read.
    /// </summary>
    internal static unsafe CppStandardLib.PointerNodeBuilder* BuildPointerNodeBuffer(CppStandardLib.PointerNodeBuilder* __unnamed000, CppStandardLib.HeadNodeAllocatorRebind* __unnamed001) {
        return __unnamed000;
    }

    /// <summary>
    /// Returns false for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConnectNodeAllocatorEquals(CppStandardLib.ConnectNodeTraits* _Left, CppStandardLib.ConnectNodeTraits* _Right) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PolylineAllocatorEquals(CppStandardLib.PolylineAllocator* _Left, CppStandardLib.PolylineAllocator* _Right) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PolygonAllocatorEquals(CppStandardLib.PolygonAllocator* _Left, CppStandardLib.PolygonAllocator* _Right) {
        return false;
    }

    /// <summary>
    /// Leaves every element in [_First, _Last) as it is and frees nothing; an empty or reversed
    /// range behaves the same way.
    /// </summary>
    internal static unsafe void DestroyScheElements(GeoCore.UGSchematicBase.ScheElement* _First, GeoCore.UGSchematicBase.ScheElement* _Last, CppStandardLib.ScheElementAllocator2* _Al) {
    }

    /// <summary>
    /// Performs no work on the edge ID range.
    /// </summary>
    internal static unsafe void DestroyEdgeIds(GeoCore.UGSchematicBase.UGNetEdgeID* _First, GeoCore.UGSchematicBase.UGNetEdgeID* _Last, CppStandardLib.EdgeIdTraits* _Al) {
    }

    /// <summary>
    /// Performs no work on the edge range.
    /// </summary>
    internal static unsafe void DestroyEdges(GeoCore.UGSchematicBase.UGNetEdge* _First, GeoCore.UGSchematicBase.UGNetEdge* _Last, CppStandardLib.EdgeTraits* _Al) {
    }

    /// <summary>
    /// Performs no work on the node range.
    /// </summary>
    internal static unsafe void DestroyNodes(GeoCore.UGSchematicBase.UGNetNode* _First, GeoCore.UGSchematicBase.UGNetNode* _Last, CppStandardLib.NodeTraits* _Al) {
    }

    /// <summary>
    /// Returns false for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerVectorEquals(CppStandardLib.HeadNodeAllocatorBase* _Left, CppStandardLib.HeadNodeAllocatorBase* _Right) {
        return false;
    }

    /// <summary>
    /// Performs no work on the connect-node pointer range.
    /// </summary>
    internal static unsafe void DestroyConnectNodes(GeoCore.UGSchematicCompactTree.UGCTConnectNode** _First, GeoCore.UGSchematicCompactTree.UGCTConnectNode** _Last, CppStandardLib.ConnectNodeTraits* _Al) {
    }

    /// <summary>
    /// Performs no work on the polyline pointer range.
    /// </summary>
    internal static unsafe void DestroyPolylines(GeoCore.UGSchematicCompactTree._Polyline** _First, GeoCore.UGSchematicCompactTree._Polyline** _Last, CppStandardLib.PolylineAllocator* _Al) {
    }

    /// <summary>
    /// Performs no work on the polygon pointer range.
    /// </summary>
    internal static unsafe void DestroyPolygons(GeoCore.UGSchematicCompactTree._Polygon** _First, GeoCore.UGSchematicCompactTree._Polygon** _Last, CppStandardLib.PolygonAllocator* _Al) {
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerNodeHandle(CppStandardLib.HeadNodeLink** _Val) {
        return _Val;
    }

    /// <summary>
    /// Leaves the pointed-to link as it is.
    /// </summary>
    internal static unsafe void DestroyPointerNode(CppStandardLib.HeadNodeAllocatorBase* __unnamed000, CppStandardLib.HeadNodeLink** _Ptr) {
    }

    /// <summary>
    /// The array forms take no allocator. The second pointer argument is not read, so the result
    /// depends on _Count alone, using the same 8-byte checks as AllocateScheElements.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.ScheElement* AllocateScheElementArray(ulong _Count, GeoCore.UGSchematicBase.ScheElement* __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.ScheElement*)buffer;
    }

    /// <summary>
    /// Uses 12 bytes per edge ID and the same limit as AllocateEdgeIds.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdgeID* AllocateEdgeIdArray(ulong _Count, GeoCore.UGSchematicBase.UGNetEdgeID* __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (1537228672809129301u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 12);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetEdgeID*)buffer;
    }

    /// <summary>
    /// Uses 24 bytes per edge and the same limit as AllocateEdges.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdge* AllocateEdgeArray(ulong _Count, GeoCore.UGSchematicBase.UGNetEdge* __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (768614336404564650u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 24);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetEdge*)buffer;
    }

    /// <summary>
    /// Uses 16 bytes per node and the same limit as AllocateNodes.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetNode* AllocateNodeArray(ulong _Count, GeoCore.UGSchematicBase.UGNetNode* __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (1152921504606846975u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 16);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicBase.UGNetNode*)buffer;
    }

    /// <summary>
    /// Returns _Val unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.PointerHolder* PointerHolderIdentity(CppStandardLib.PointerHolder* _Val) {
        return _Val;
    }

    /// <summary>
    /// Leaves the holder as it is.
    /// </summary>
    internal static unsafe void DestroyPointerHolder(CppStandardLib.HeadNodeAllocatorBase* __unnamed000, CppStandardLib.PointerHolder* _Ptr) {
    }

    /// <summary>
    /// Uses 8-byte connect-node pointer slots with the 2^61 − 1 bound.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree.UGCTConnectNode** AllocateConnectNodeArray(ulong _Count, GeoCore.UGSchematicCompactTree.UGCTConnectNode** __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree.UGCTConnectNode**)buffer;
    }

    /// <summary>
    /// Uses 8-byte polyline pointer slots with the 2^61 − 1 bound.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polyline** AllocatePolylineArray(ulong _Count, GeoCore.UGSchematicCompactTree._Polyline** __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree._Polyline**)buffer;
    }

    /// <summary>
    /// Uses 8-byte polygon pointer slots with the 2^61 − 1 bound.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polygon** AllocatePolygonArray(ulong _Count, GeoCore.UGSchematicCompactTree._Polygon** __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (2305843009213693951u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 8);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (GeoCore.UGSchematicCompactTree._Polygon**)buffer;
    }

    /// <summary>
    /// Copies the link value held at *_V0 into the slot at _Ptr. The allocator argument is not used
    /// in the copy.
    /// </summary>
    internal static unsafe void ConstructPointerNode(CppStandardLib.HeadNodeAllocatorBase* __unnamed000, CppStandardLib.HeadNodeLink** _Ptr, CppStandardLib.HeadNodeLink** _V0) {
        CppStandardLib.HeadNodeLink** slot;
        bool constructed;
        // slot keeps the original target address so the finally block still has it if the body
        // leaves early.
        slot = _Ptr;
        // constructed records whether construction finished. The finally block uses it to release _Ptr only
        // when the copy did not complete.
        constructed = false;
        try {
            // A null target marks the work as done and returns, so nothing is written and the
            // finally block does not call delete on a null slot.
            if (_Ptr == null) {
                constructed = true;
                return;
            }
            *_Ptr = *_V0;
            // Set only after the copy succeeds. If reading *_V0 throws, constructed stays false and the
            // slot is released.
            constructed = true;
        }
        finally {
            // delete receives the same address twice, as slot and as _Ptr, because slot was set
            // from _Ptr and neither changes afterward.
            if (!constructed) delete((void*)slot, (void*)_Ptr);
        }
    }

    /// <summary>
    /// Uses 48-byte list nodes and the same limit as AllocatePointerNodes; 3 nodes request 144
    /// bytes.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink* AllocatePointerNodeArray(ulong _Count, CppStandardLib.HeadNodeLink* __unnamed001) {
        void* buffer = null;
        if (_Count != 0) {
            if (384307168202282325u < _Count) {
                avsc();
                return null;
            }
            buffer = @new(_Count * 48);
            if (buffer == null) {
                avsc();
                return null;
            }
        }
        return (CppStandardLib.HeadNodeLink*)buffer;
    }

    /// <summary>
    /// Creates a default _Nonscalar_ptr_iterator_tag and passes it to amnf with the range,
    /// destination and allocator, then returns amnf's result unchanged.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.ScheElement* CopyScheElements(CppStandardLib.TagYew _First, CppStandardLib.TagYew _Last, GeoCore.UGSchematicBase.ScheElement* _Dest, CppStandardLib.ScheElementAllocator2* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnf(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScheElementAllocatorAlwaysEqual(CppStandardLib.ScheElementAllocator2* _Left, CppStandardLib.ScheElementAllocator2* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default tag. The pointer arguments are not read, so the result depends only on the
    /// parameter types.
    /// </summary>
    internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag ScheElementIteratorTag(GeoCore.UGSchematicBase.ScheElement* __unnamed000, GeoCore.UGSchematicBase.ScheElement* __unnamed001) {
        return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Does the same as CopyScheElements but takes raw element pointers and forwards to amnh.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.ScheElement* CopyScheElementRange(GeoCore.UGSchematicBase.ScheElement* _First, GeoCore.UGSchematicBase.ScheElement* _Last, GeoCore.UGSchematicBase.ScheElement* _Dest, CppStandardLib.ScheElementAllocator2* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnh(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Copies the edge ID range through amnj with a non-scalar tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdgeID* CopyEdgeIds(CppStandardLib.LaneAlder _First, CppStandardLib.LaneAlder _Last, GeoCore.UGSchematicBase.UGNetEdgeID* _Dest, CppStandardLib.EdgeIdTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnj(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeIdAllocatorAlwaysEqual(CppStandardLib.EdgeIdTraits* _Left, CppStandardLib.EdgeIdTraits* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default non-scalar tag regardless of the pointers.
    /// </summary>
    internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag EdgeIdIteratorTag(GeoCore.UGSchematicBase.UGNetEdgeID* __unnamed000, GeoCore.UGSchematicBase.UGNetEdgeID* __unnamed001) {
        return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Uses the raw-pointer form of the edge ID copy, forwarded to amnl.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdgeID* CopyEdgeIdRange(GeoCore.UGSchematicBase.UGNetEdgeID* _First, GeoCore.UGSchematicBase.UGNetEdgeID* _Last, GeoCore.UGSchematicBase.UGNetEdgeID* _Dest, CppStandardLib.EdgeIdTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnl(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Copies the edge range through amnn with a non-scalar tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdge* CopyEdges(CppStandardLib.TagAspen _First, CppStandardLib.TagAspen _Last, GeoCore.UGSchematicBase.UGNetEdge* _Dest, CppStandardLib.EdgeTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnn(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EdgeAllocatorAlwaysEqual(CppStandardLib.EdgeTraits* _Left, CppStandardLib.EdgeTraits* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default non-scalar tag regardless of the pointers.
    /// </summary>
    internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag EdgeIteratorTag(GeoCore.UGSchematicBase.UGNetEdge* __unnamed000, GeoCore.UGSchematicBase.UGNetEdge* __unnamed001) {
        return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Uses the raw-pointer form of the edge copy, forwarded to amnp.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetEdge* CopyEdgeRange(GeoCore.UGSchematicBase.UGNetEdge* _First, GeoCore.UGSchematicBase.UGNetEdge* _Last, GeoCore.UGSchematicBase.UGNetEdge* _Dest, CppStandardLib.EdgeTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnp(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Copies the node range through amnr with a non-scalar tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetNode* CopyNodes(CppStandardLib.LaneBirch _First, CppStandardLib.LaneBirch _Last, GeoCore.UGSchematicBase.UGNetNode* _Dest, CppStandardLib.NodeTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnr(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeAllocatorAlwaysEqual(CppStandardLib.NodeTraits* _Left, CppStandardLib.NodeTraits* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default non-scalar tag regardless of the pointers.
    /// </summary>
    internal static unsafe CppStandardLib._Nonscalar_ptr_iterator_tag NodeIteratorTag(GeoCore.UGSchematicBase.UGNetNode* __unnamed000, GeoCore.UGSchematicBase.UGNetNode* __unnamed001) {
        return default(CppStandardLib._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Uses the raw-pointer form of the node copy, forwarded to amnt.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicBase.UGNetNode* CopyNodeRange(GeoCore.UGSchematicBase.UGNetNode* _First, GeoCore.UGSchematicBase.UGNetNode* _Last, GeoCore.UGSchematicBase.UGNetNode* _Dest, CppStandardLib.NodeTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnt(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Copies the connect-node pointer range through amnv, passing a _Nonscalar_ptr_iterator_tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree.UGCTConnectNode** CopyConnectNodes(CppStandardLib.LaneCedar _First, CppStandardLib.LaneCedar _Last, GeoCore.UGSchematicCompactTree.UGCTConnectNode** _Dest, CppStandardLib.ConnectNodeTraits* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnv(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConnectNodeAllocatorAlwaysEqual(CppStandardLib.ConnectNodeTraits* _Left, CppStandardLib.ConnectNodeTraits* _Right) {
        return true;
    }

    /// <summary>
    /// The connect-node, polyline and polygon tag helpers return _Scalar_ptr_iterator_tag, while
    /// the element, edge ID, edge and node helpers return the non-scalar tag.
    /// </summary>
    internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag ConnectNodeScalarTag(GeoCore.UGSchematicCompactTree.UGCTConnectNode** __unnamed000, GeoCore.UGSchematicCompactTree.UGCTConnectNode** __unnamed001) {
        return default(CppStandardLib._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the polyline pointer range through amnz with a non-scalar tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polyline** CopyPolylines(CppStandardLib.LaneElm _First, CppStandardLib.LaneElm _Last, GeoCore.UGSchematicCompactTree._Polyline** _Dest, CppStandardLib.PolylineAllocator* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amnz(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PolylineAllocatorAlwaysEqual(CppStandardLib.PolylineAllocator* _Left, CppStandardLib.PolylineAllocator* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default scalar tag regardless of the pointers.
    /// </summary>
    internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag PolylineScalarTag(GeoCore.UGSchematicCompactTree._Polyline** __unnamed000, GeoCore.UGSchematicCompactTree._Polyline** __unnamed001) {
        return default(CppStandardLib._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Copies the polygon pointer range through amod with a non-scalar tag.
    /// </summary>
    internal static unsafe GeoCore.UGSchematicCompactTree._Polygon** CopyPolygons(CppStandardLib.LaneDogwood _First, CppStandardLib.LaneDogwood _Last, GeoCore.UGSchematicCompactTree._Polygon** _Dest, CppStandardLib.PolygonAllocator* _Al) {
        CppStandardLib._Nonscalar_ptr_iterator_tag v0;
        v0 = new CppStandardLib._Nonscalar_ptr_iterator_tag();
        return amod(_First, _Last, _Dest, _Al, v0);
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PolygonAllocatorAlwaysEqual(CppStandardLib.PolygonAllocator* _Left, CppStandardLib.PolygonAllocator* _Right) {
        return true;
    }

    /// <summary>
    /// Returns a default scalar tag regardless of the pointers.
    /// </summary>
    internal static unsafe CppStandardLib._Scalar_ptr_iterator_tag PolygonScalarTag(GeoCore.UGSchematicCompactTree._Polygon** __unnamed000, GeoCore.UGSchematicCompactTree._Polygon** __unnamed001) {
        return default(CppStandardLib._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// The tagged destroy forms take an extra tag argument, but like the untagged ones they change
    /// nothing in the range.
    /// </summary>
    internal static unsafe void DestroyScheElementsTagged(GeoCore.UGSchematicBase.ScheElement* _First, GeoCore.UGSchematicBase.ScheElement* _Last, CppStandardLib.ScheElementAllocator2* _Al, CppStandardLib._Nonscalar_ptr_iterator_tag __unnamed003) {
    }

    /// <summary>
    /// Performs no work on the edge ID range.
    /// </summary>
    internal static unsafe void DestroyEdgeIdsTagged(GeoCore.UGSchematicBase.UGNetEdgeID* _First, GeoCore.UGSchematicBase.UGNetEdgeID* _Last, CppStandardLib.EdgeIdTraits* _Al, CppStandardLib._Nonscalar_ptr_iterator_tag __unnamed003) {
    }

    /// <summary>
    /// Performs no work on the edge range.
    /// </summary>
    internal static unsafe void DestroyEdgesTagged(GeoCore.UGSchematicBase.UGNetEdge* _First, GeoCore.UGSchematicBase.UGNetEdge* _Last, CppStandardLib.EdgeTraits* _Al, CppStandardLib._Nonscalar_ptr_iterator_tag __unnamed003) {
    }

    /// <summary>
    /// Performs no work on the node range.
    /// </summary>
    internal static unsafe void DestroyNodesTagged(GeoCore.UGSchematicBase.UGNetNode* _First, GeoCore.UGSchematicBase.UGNetNode* _Last, CppStandardLib.NodeTraits* _Al, CppStandardLib._Nonscalar_ptr_iterator_tag __unnamed003) {
    }

    /// <summary>
    /// Returns true for every pair of arguments.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerVectorAlwaysEqual(CppStandardLib.HeadNodeAllocatorBase* _Left, CppStandardLib.HeadNodeAllocatorBase* _Right) {
        return true;
    }

    /// <summary>
    /// Performs no work on the connect-node pointer range.
    /// </summary>
    internal static unsafe void DestroyConnectNodesTagged(GeoCore.UGSchematicCompactTree.UGCTConnectNode** _First, GeoCore.UGSchematicCompactTree.UGCTConnectNode** _Last, CppStandardLib.ConnectNodeTraits* _Al, CppStandardLib._Scalar_ptr_iterator_tag __unnamed003) {

    }

    /// <summary>
    /// Performs no work on the polyline pointer range.
    /// </summary>
    internal static unsafe void DestroyPolylinesTagged(GeoCore.UGSchematicCompactTree._Polyline** _First, GeoCore.UGSchematicCompactTree._Polyline** _Last, CppStandardLib.PolylineAllocator* _Al, CppStandardLib._Scalar_ptr_iterator_tag __unnamed003) {

    }

    /// <summary>
    /// Performs no work on the polygon pointer range.
    /// </summary>
    internal static unsafe void DestroyPolygonsTagged(GeoCore.UGSchematicCompactTree._Polygon** _First, GeoCore.UGSchematicCompactTree._Polygon** _Last, CppStandardLib.PolygonAllocator* _Al, CppStandardLib._Scalar_ptr_iterator_tag __unnamed003) {

    }

    /// <summary>
    /// Leaves the pointed-to link as it is.
    /// </summary>
    internal static unsafe void DestroyPointerNodeHandle(CppStandardLib.HeadNodeAllocatorRebind* _Al, CppStandardLib.HeadNodeLink** _Ptr) {
    }

    /// <summary>
    /// Leaves the holder as it is.
    /// </summary>
    internal static unsafe void DestroyPointerHolderHandle(CppStandardLib.HeadNodeAllocatorRebind* _Al, CppStandardLib.PointerHolder* _Ptr) {
    }

    /// <summary>
    /// Returns _Arg unchanged.
    /// </summary>
    internal static unsafe CppStandardLib.HeadNodeLink** PointerNodeHandleIdentity(CppStandardLib.HeadNodeLink** _Arg) {
        return _Arg;
    }
}
