using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CppStandardLib;
using static GeoCore.UGErrorObj;
using NativeInterop;

internal partial class Module1
{
	// delete and avsc are declared once, in Module1.cs.

	/// <summary>
	/// Frees the whole block in one call, whatever _Count is. _Ptr must be the start address that
	/// Allocate returned for this node type, not an interior element.
	/// </summary>
	internal unsafe static void Deallocate(ProxyArgL* e, TagNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// TraitsMaxSize and MaxSize return the same constant for each allocator type that has both.
	/// Change them as a pair.
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(RasterCollectionErrorAllocator* e)
	{
		return 96076792050570581uL;
	}

	internal unsafe static ulong TraitsMaxSize(SixteenByteAllocator* e)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong TraitsMaxSize(ThirtyTwoByteAllocator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(OgdcVectorDatasetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong TraitsMaxSize(RelRuleAllocator* e)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong TraitsMaxSize(DdrMasterHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong TraitsMaxSize(RasterDatasetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static void Deallocate(ListIterator* e, ListNode2* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static ulong TraitsMaxSize(ViewIterator* e)
	{
		return 36600682685931650uL;
	}

	internal unsafe static ulong TraitsMaxSize(SectionTypeAllocator* e)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong TraitsMaxSize(GeoRegionAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong TraitsMaxSize(ErrorIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong TraitsMaxSize(AttriIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong TraitsMaxSize(AttriExIterator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(MatrixIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong TraitsMaxSize(FeatureIterator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(FieldIterator* e)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Moves the pointer stored in the first 8 bytes of e by _Off elements of 4 bytes. A negative
	/// _Off moves backward, and no range is checked. For example, _Off = 3 adds 12 bytes. Returning
	/// e allows chained calls.
	/// </summary>
	internal unsafe static BinElm* Advance(BinElm* e, long _Off)
	{
		*(long*)e += _Off * 4;
		return e;
	}

	internal unsafe static void CheckCompatible(BinElm* e, BinElm* _Right)
	{
	}

	/// <summary>
	/// Same as the 4-byte Advance with an 8-byte stride. _Off = -2 subtracts 16 bytes from the
	/// stored pointer.
	/// </summary>
	internal unsafe static TagGorse* Advance(TagGorse* e, long _Off)
	{
		*(long*)e += _Off * 8;
		return e;
	}

	internal unsafe static void CheckCompatible(TagGorse* e, TagGorse* _Right)
	{
	}

	/// <summary>
	/// The allocator Construct overloads write nothing into e. Choosing the source allocator for a
	/// copy therefore amounts to returning _Right.
	/// </summary>
	internal unsafe static PointAllocator* SelectOnCopy(PointAllocator* e, PointAllocator* _Right)
	{
		return _Right;
	}

	internal unsafe static PointAllocator* Construct(PointAllocator* e)
	{
		return e;
	}

	[SpecialName]
	internal unsafe static PointAllocator* Construct(PointAllocator* e, PointAllocator* _Right)
	{
		return e;
	}

	internal unsafe static OgdcPoint* Allocate(PointAllocator* _Al, ulong _Count)
	{
		void* ptr = null;
		// A zero count returns null without calling @new or avsc. Here null means an empty buffer,
		// not a failure.
		if (_Count != 0)
		{
			// 2305843009213693951 is ulong.MaxValue / 8. Any count that passes keeps _Count * 8 at
			// or below 18446744073709551608, so the product cannot wrap. The limit test runs
			// before the multiplication, so @new never receives a wrapped, too-small size.
			if (2305843009213693951uL < _Count || (ptr = @new(_Count * 8)) == null)
			{
				// An over-limit count and a null from @new both reach this branch. avsc runs
				// first, then null is returned, so callers cannot tell the two cases apart.
				avsc();
				return null;
			}
		}
		return (OgdcPoint*)ptr;
	}

	internal unsafe static ulong MaxSize(PointIterator* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Uses an 8-byte stride. The multiplication _Off * 8 is unchecked, so a huge offset wraps
	/// silently.
	/// </summary>
	internal unsafe static NodeAspen* Advance(NodeAspen* e, long _Off)
	{
		*(long*)e += _Off * 8;
		return e;
	}

	internal unsafe static void CheckCompatible(NodeAspen* e, NodeAspen* _Right)
	{
	}

	/// <summary>
	/// Uses an 8-byte stride, with no bounds check against the container.
	/// </summary>
	internal unsafe static SlotMaple* Advance(SlotMaple* e, long _Off)
	{
		*(long*)e += _Off * 8;
		return e;
	}

	internal unsafe static void CheckCompatible(SlotMaple* e, SlotMaple* _Right)
	{
	}

	/// <summary>
	/// Uses a 24-byte stride. For example, _Off = 2 adds 48 bytes to the stored pointer.
	/// </summary>
	internal unsafe static NodeIris* Advance(NodeIris* e, long _Off)
	{
		*(long*)e += _Off * 24;
		return e;
	}

	internal unsafe static void CheckCompatible(NodeIris* e, NodeIris* _Right)
	{
	}

	/// <summary>
	/// Uses a 32-byte stride. For example, _Off = 3 adds 96 bytes to the stored pointer.
	/// </summary>
	internal unsafe static CellElm* Advance(CellElm* e, long _Off)
	{
		*(long*)e += _Off * 32;
		return e;
	}

	internal unsafe static void CheckCompatible(CellElm* e, CellElm* _Right)
	{
	}

	/// <summary>
	/// Only the node address is kept, in the first 8 bytes of the record. GetNode on the cursor
	/// view reads it back from that same offset.
	/// </summary>
	internal unsafe static Block8Record37* Construct(Block8Record37* e, NodeBase* _Pnode, SixteenByteBlock14* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Default construction goes through the NodeBaseCursor view of the same memory. The record and
	/// the cursor must both keep the node pointer at offset 0.
	/// </summary>
	internal unsafe static Block8Record37* Construct(Block8Record37* e)
	{
		aezk((NodeBaseCursor*)e);
		return e;
	}

	/// <summary>
	/// Returns exactly what Construct stored. If the cursor was built with a null node, the result
	/// is null.
	/// </summary>
	internal unsafe static NodeBase* GetNode(NodeBaseCursor* e)
	{
		return (NodeBase*)(*(long*)e);
	}

	internal unsafe static Block8Record36* Construct(Block8Record36* e, RangeNode* _Pnode, SixteenByteBlock13* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Defaults through the RangeNodeCursor view, so the record layout must start with the node
	/// pointer.
	/// </summary>
	internal unsafe static Block8Record36* Construct(Block8Record36* e)
	{
		aezm((RangeNodeCursor*)e);
		return e;
	}

	internal unsafe static RangeNode* GetNode(RangeNodeCursor* e)
	{
		return (RangeNode*)(*(long*)e);
	}

	internal unsafe static Block8Record13* Construct(Block8Record13* e, NodeSetNode* _Pnode, FieldList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Defaults through the NodeSetCursor view, so the node pointer must stay at offset 0.
	/// </summary>
	internal unsafe static Block8Record13* Construct(Block8Record13* e)
	{
		aezo((NodeSetCursor*)e);
		return e;
	}

	internal unsafe static NodeSetNode* GetNode(NodeSetCursor* e)
	{
		return (NodeSetNode*)(*(long*)e);
	}

	internal unsafe static Block8Record23* Construct(Block8Record23* e, UniqueNode* _Pnode, ValueList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record23* Construct(Block8Record23* e)
	{
		aezq((UniqueNodeCursor*)e);
		return e;
	}

	internal unsafe static UniqueNode* GetNode(UniqueNodeCursor* e)
	{
		return (UniqueNode*)(*(long*)e);
	}

	internal unsafe static Block8Record22* Construct(Block8Record22* e, LinkNode* _Pnode, TextList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record22* Construct(Block8Record22* e)
	{
		aezs((LinkNodeCursor*)e);
		return e;
	}

	internal unsafe static LinkNode* GetNode(LinkNodeCursor* e)
	{
		return (LinkNode*)(*(long*)e);
	}

	internal unsafe static Block8Record35* Construct(Block8Record35* e, EntryNode* _Pnode, SixteenByteBlock12* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record35* Construct(Block8Record35* e)
	{
		aezu((EntryNodeCursor*)e);
		return e;
	}

	internal unsafe static EntryNode* GetNode(EntryNodeCursor* e)
	{
		return (EntryNode*)(*(long*)e);
	}

	internal unsafe static Block8Record32* Construct(Block8Record32* e, KeyNode* _Pnode, SixteenByteBlock09* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record32* Construct(Block8Record32* e)
	{
		aezw((KeyNodeCursor*)e);
		return e;
	}

	internal unsafe static KeyNode* GetNode(KeyNodeCursor* e)
	{
		return (KeyNode*)(*(long*)e);
	}

	internal unsafe static Block8Record14* Construct(Block8Record14* e, MapHead* _Pnode, MarkerList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Defaults through the MapHeadCursor view, which relies on the same offset-0 layout as the
	/// node constructor above.
	/// </summary>
	internal unsafe static Block8Record14* Construct(Block8Record14* e)
	{
		aezy((MapHeadCursor*)e);
		return e;
	}

	internal unsafe static MapHead* GetNode(MapHeadCursor* e)
	{
		return (MapHead*)(*(long*)e);
	}

	internal unsafe static Block8Record08* Construct(Block8Record08* e, ItemNode* _Pnode, ItemList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record08* Construct(Block8Record08* e)
	{
		afaa((ItemNodeCursor*)e);
		return e;
	}

	internal unsafe static ItemNode* GetNode(ItemNodeCursor* e)
	{
		return (ItemNode*)(*(long*)e);
	}

	internal unsafe static Block8Record29* Construct(Block8Record29* e, GroupNode* _Pnode, SixteenByteBlock06* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record29* Construct(Block8Record29* e)
	{
		afac((GroupNodeCursor*)e);
		return e;
	}

	internal unsafe static GroupNode* GetNode(GroupNodeCursor* e)
	{
		return (GroupNode*)(*(long*)e);
	}

	internal unsafe static Block8Record18* Construct(Block8Record18* e, SlotNode* _Pnode, SlotList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record18* Construct(Block8Record18* e)
	{
		afae((SlotNodeCursor*)e);
		return e;
	}

	internal unsafe static SlotNode* GetNode(SlotNodeCursor* e)
	{
		return (SlotNode*)(*(long*)e);
	}

	internal unsafe static Block8Record28* Construct(Block8Record28* e, TagNode* _Pnode, SixteenByteBlock05* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static Block8Record28* Construct(Block8Record28* e)
	{
		afag((TagNodeCursor*)e);
		return e;
	}

	internal unsafe static TagNode* GetNode(TagNodeCursor* e)
	{
		return (TagNode*)(*(long*)e);
	}

	internal unsafe static Block8Record03* Construct(Block8Record03* e, ListNode2* _Pnode, RasterList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Defaults through the ListNodeCursor view. GetNode(ListNodeCursor*) reads the field this
	/// record writes.
	/// </summary>
	internal unsafe static Block8Record03* Construct(Block8Record03* e)
	{
		afai((ListNodeCursor*)e);
		return e;
	}

	internal unsafe static ListNode2* GetNode(ListNodeCursor* e)
	{
		return (ListNode2*)(*(long*)e);
	}

	/// <summary>
	/// Teardown is delegated to afar on the same pointer. The block must not be used afterwards.
	/// </summary>
	internal unsafe static void Destruct(FeatureBlockBase* e)
	{
		afar(e);
	}

	internal unsafe static sbyte* Allocate(SByteBuffer* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The elements are one byte, so the count is already the byte size and is not
			// multiplied. Only a null result from @new can reach the failure branch.
			if (ulong.MaxValue < _Count || (ptr = @new(_Count)) == null)
			{
				avsc();
				return null;
			}
		}
		return (sbyte*)ptr;
	}

	internal unsafe static ulong MaxSize(SByteBuffer* e)
	{
		return ulong.MaxValue;
	}

	internal unsafe static ulong MaxSize(IntAllocator* e)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(DoubleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(IntAllocatorRebind* e)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(ByteAllocator* e)
	{
		return ulong.MaxValue;
	}

	internal unsafe static ulong MaxSize(ThreadExHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static MapNode* Allocate(SetAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// 768614336404564650 is floor(18446744073709551615 / 24). The largest accepted count
			// times 24 is 18446744073709551600, which still fits in a ulong.
			if (768614336404564650uL < _Count || (ptr = @new(_Count * 24)) == null)
			{
				avsc();
				return null;
			}
		}
		return (MapNode*)ptr;
	}

	internal unsafe static ulong MaxSize(Point2DAllocator* e)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(UnicodeStringAllocator* e)
	{
		return 288230376151711743uL;
	}

	internal unsafe static ulong MaxSize(JoinItemAllocator* e)
	{
		return 88686269585142075uL;
	}

	internal unsafe static ulong MaxSize(LinkItemAllocator* e)
	{
		return 23058430092136939uL;
	}

	internal unsafe static ulong MaxSize(FieldInfoAllocator* e)
	{
		return 26812128014112720uL;
	}

	internal unsafe static ulong MaxSize(FieldDefineAllocator* e)
	{
		return 230584300921369395uL;
	}

	internal unsafe static ulong MaxSize(ByteHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(MasterBaseAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DynSegHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DatasetAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DatasetInfoAllocator* e)
	{
		return 32025597350190193uL;
	}

	internal unsafe static ulong MaxSize(BandInfoAllocator* e)
	{
		return 65881228834676970uL;
	}

	internal unsafe static ulong MaxSize(UGBandInfoAllocator* e)
	{
		return 49060489557738169uL;
	}

	internal unsafe static ulong MaxSize(NetCdfDimAllocator* e)
	{
		return 209622091746699450uL;
	}

	internal unsafe static ulong MaxSize(TimeConditionAllocator* e)
	{
		return 92233720368547758uL;
	}

	internal unsafe static ulong MaxSize(LongAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(GeometryAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(FieldInfoPtrAllocatorRef* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(FeatureAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ModifyHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(BulkAddAllocator* e)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong MaxSize(Rect2DAllocator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MrHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(LogItemAllocator* e)
	{
		return 82351536043346212uL;
	}

	internal unsafe static ulong MaxSize(TreeNodeItemAllocator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MaybeItemAllocator* e)
	{
		return 461168601842738790uL;
	}

	internal unsafe static ulong MaxSize(VectorDatasetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DataSourceHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RecordsetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(LabelAllocatorSizerEx* e)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static SlotBlockAllocator* Construct(SlotBlockAllocator* e)
	{
		return e;
	}

	internal unsafe static ulong MaxSize(WideAllocatorSizer* e)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(RasterBlockHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(WideKeyAllocatorSizer* e)
	{
		return 82351536043346212uL;
	}

	internal unsafe static ulong MaxSize(OpenedImagePluginHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// This is the MaxSize twin of TraitsMaxSize(RasterCollectionErrorAllocator*) and must return
	/// the same value.
	/// </summary>
	internal unsafe static ulong MaxSize(RasterCollectionErrorAllocator* e)
	{
		return 96076792050570581uL;
	}

	internal unsafe static ulong MaxSize(SixteenByteAllocator* e)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(ThirtyTwoByteAllocator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(OgdcVectorDatasetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RelRuleAllocator* e)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong MaxSize(DdrMasterHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RasterDatasetHandleAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ViewIterator* e)
	{
		return 36600682685931650uL;
	}

	internal unsafe static ulong MaxSize(SectionTypeAllocator* e)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(GeoRegionAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ErrorIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(AttriIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(AttriExIterator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MatrixIterator* e)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(FeatureIterator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(FieldIterator* e)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(PointAllocator* e)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// The cursor is a single pointer-sized field holding the node address. GetNode returns it
	/// unchanged.
	/// </summary>
	internal unsafe static NodeBaseCursor* Construct(NodeBaseCursor* e, NodeBase* _Pnode, SixteenByteBlock14* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static RangeNodeCursor* Construct(RangeNodeCursor* e, RangeNode* _Pnode, SixteenByteBlock13* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static NodeSetCursor* Construct(NodeSetCursor* e, NodeSetNode* _Pnode, FieldList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static UniqueNodeCursor* Construct(UniqueNodeCursor* e, UniqueNode* _Pnode, ValueList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static LinkNodeCursor* Construct(LinkNodeCursor* e, LinkNode* _Pnode, TextList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static EntryNodeCursor* Construct(EntryNodeCursor* e, EntryNode* _Pnode, SixteenByteBlock12* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static KeyNodeCursor* Construct(KeyNodeCursor* e, KeyNode* _Pnode, SixteenByteBlock09* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static MapHeadCursor* Construct(MapHeadCursor* e, MapHead* _Pnode, MarkerList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static ItemNodeCursor* Construct(ItemNodeCursor* e, ItemNode* _Pnode, ItemList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static GroupNodeCursor* Construct(GroupNodeCursor* e, GroupNode* _Pnode, SixteenByteBlock06* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static SlotNodeCursor* Construct(SlotNodeCursor* e, SlotNode* _Pnode, SlotList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static TagNodeCursor* Construct(TagNodeCursor* e, TagNode* _Pnode, SixteenByteBlock05* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	internal unsafe static ListNodeCursor* Construct(ListNodeCursor* e, ListNode2* _Pnode, RasterList* _Plist)
	{
		*(long*)e = (long)_Pnode;
		return e;
	}

	/// <summary>
	/// Copies the first 8 bytes of e into _Right and returns _Right, so the caller supplies the
	/// iterator storage.
	/// </summary>
	internal unsafe static SlotHazel* Begin(FeatureBlockBase* e, SlotHazel* _Right)
	{
		*(long*)_Right = *(long*)e;
		return _Right;
	}

	internal unsafe static void CopyAllocator(TwentyFourByteBlock052* e, ErrorInfoAllocatorRebind* _Right)
	{
	}

	/// <summary>
	/// Returns the caller's _Right storage untouched. Nothing is read from e.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* GetAllocator(TwentyFourByteBlock052* e, ErrorInfoAllocatorRebind* _Right)
	{
		return _Right;
	}

	internal unsafe static ErrorInfoAllocatorRebind* SelectOnCopy(ErrorInfoAllocatorRebind* e, ErrorInfoAllocatorRebind* _Right)
	{
		return _Right;
	}

	/// <summary>
	/// Releases the block with one delete call. The element count passed in does not change what is
	/// freed.
	/// </summary>
	internal unsafe static void Deallocate(ErrorInfoAllocatorRebind* e, ErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static sbyte* Allocate(CharAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (ulong.MaxValue < _Count || (ptr = @new(_Count)) == null)
			{
				avsc();
				return null;
			}
		}
		return (sbyte*)ptr;
	}

	internal unsafe static ulong TraitsMaxSize(CharAllocator* e)
	{
		return ulong.MaxValue;
	}

	internal unsafe static NodeBase* Allocate(NodeAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 40). The accepted maximum times 40 is
			// 18446744073709551600.
			if (461168601842738790uL < _Count || (ptr = @new(_Count * 40)) == null)
			{
				avsc();
				return null;
			}
		}
		return (NodeBase*)ptr;
	}

	internal unsafe static MapNode* Allocate(ListenerHandleAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (768614336404564650uL < _Count || (ptr = @new(_Count * 24)) == null)
			{
				avsc();
				return null;
			}
		}
		return (MapNode*)ptr;
	}

	internal unsafe static MapHead* Allocate(MapHeadAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 104), matching the 104-byte stride used in the
			// same call.
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (MapHead*)ptr;
	}

	internal unsafe static RangeNode* Allocate(RangeNodeAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 56). Raising either number without the other
			// lets the product wrap.
			if (329406144173384850uL < _Count || (ptr = @new(_Count * 56)) == null)
			{
				avsc();
				return null;
			}
		}
		return (RangeNode*)ptr;
	}

	internal unsafe static NodeSetNode* Allocate(NodeSetAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (NodeSetNode*)ptr;
	}

	internal unsafe static UniqueNode* Allocate(OwnedBResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 48). The same pair is used by every 48-byte node
			// allocator here.
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (UniqueNode*)ptr;
	}

	internal unsafe static LinkNode* Allocate(LinkNodeAllocatorRebind* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (LinkNode*)ptr;
	}

	internal unsafe static EntryNode* Allocate(OwnedDResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 80). 230584300921369395 * 80 =
			// 18446744073709551600.
			if (230584300921369395uL < _Count || (ptr = @new(_Count * 80)) == null)
			{
				avsc();
				return null;
			}
		}
		return (EntryNode*)ptr;
	}

	internal unsafe static KeyNode* Allocate(OwnedEResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (461168601842738790uL < _Count || (ptr = @new(_Count * 40)) == null)
			{
				avsc();
				return null;
			}
		}
		return (KeyNode*)ptr;
	}

	internal unsafe static ItemNode* Allocate(LinkCursorBase* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 112), paired with the 112-byte stride.
			if (164703072086692425uL < _Count || (ptr = @new(_Count * 112)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ItemNode*)ptr;
	}

	internal unsafe static GroupNode* Allocate(OwnedGResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 176), paired with the 176-byte stride.
			if (104811045873349725uL < _Count || (ptr = @new(_Count * 176)) == null)
			{
				avsc();
				return null;
			}
		}
		return (GroupNode*)ptr;
	}

	internal unsafe static SlotNode* Allocate(OwnedHResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (SlotNode*)ptr;
	}

	internal unsafe static TagNode* Allocate(OwnedIResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (TagNode*)ptr;
	}

	internal unsafe static ListNode2* Allocate(OwnedJResult* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ListNode2*)ptr;
	}

	/// <summary>
	/// This must equal the count limit in Allocate(PointAllocator*). A larger value would let
	/// callers request counts that Allocate rejects.
	/// </summary>
	internal unsafe static ulong MaxSize(PointAllocator* e)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(FeatureBlockBase* e)
	{
		return 88686269585142075uL;
	}

	internal unsafe static void Deallocate(ErrorInfoAllocator* e, ErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Nothing is initialised, so a fresh allocator is usable straight away.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* Construct(ErrorInfoAllocatorRebind* e)
	{
		return e;
	}

	internal unsafe static ErrorInfoAllocatorRebind* Construct(ErrorInfoAllocatorRebind* e, ErrorInfoAllocator* _Right)
	{
		return e;
	}

	internal unsafe static ErrorInfo* Allocate(ErrorInfoAllocatorRebind* _Al, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// The limit is floor(ulong.MaxValue / 208). MaxSize(ErrorInfoAllocatorRebind) returns
			// the same value, and the two must change together.
			if (88686269585142075uL < _Count || (ptr = @new(_Count * 208)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ErrorInfo*)ptr;
	}

	/// <summary>
	/// Rebinding copies nothing from _Al, because the allocator holds no fields that Construct
	/// sets.
	/// </summary>
	internal unsafe static ErrorInfoAllocator* ConstructRebound(ErrorInfoAllocator* e, ErrorInfoAllocator* _Al)
	{
		return e;
	}

	/// <summary>
	/// Stores _Parg in the first 8 bytes. _Pvector is not recorded in the iterator.
	/// </summary>
	internal unsafe static SlotHazel* Construct(SlotHazel* e, ErrorInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)e = (long)_Parg;
		return e;
	}

	internal unsafe static ulong MaxSize(CharAllocator* e)
	{
		return ulong.MaxValue;
	}

	internal unsafe static NodeBase* Allocate(NodeAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (461168601842738790uL < _Count || (ptr = @new(_Count * 40)) == null)
			{
				avsc();
				return null;
			}
		}
		return (NodeBase*)ptr;
	}

	internal unsafe static MapHead* Allocate(MapHeadAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (MapHead*)ptr;
	}

	internal unsafe static RangeNode* Allocate(RangeNodeAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (329406144173384850uL < _Count || (ptr = @new(_Count * 56)) == null)
			{
				avsc();
				return null;
			}
		}
		return (RangeNode*)ptr;
	}

	internal unsafe static NodeSetNode* Allocate(NodeSetAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (NodeSetNode*)ptr;
	}

	internal unsafe static UniqueNode* Allocate(UniqueNodeAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (UniqueNode*)ptr;
	}

	internal unsafe static LinkNode* Allocate(LinkNodeAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (LinkNode*)ptr;
	}

	internal unsafe static EntryNode* Allocate(EntryBlockAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (230584300921369395uL < _Count || (ptr = @new(_Count * 80)) == null)
			{
				avsc();
				return null;
			}
		}
		return (EntryNode*)ptr;
	}

	internal unsafe static KeyNode* Allocate(KeyBlockAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (461168601842738790uL < _Count || (ptr = @new(_Count * 40)) == null)
			{
				avsc();
				return null;
			}
		}
		return (KeyNode*)ptr;
	}

	internal unsafe static ItemNode* Allocate(SlotBlockAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (164703072086692425uL < _Count || (ptr = @new(_Count * 112)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ItemNode*)ptr;
	}

	internal unsafe static GroupNode* Allocate(GroupBlockAllocator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (104811045873349725uL < _Count || (ptr = @new(_Count * 176)) == null)
			{
				avsc();
				return null;
			}
		}
		return (GroupNode*)ptr;
	}

	internal unsafe static SlotNode* Allocate(ProxyArgK* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (SlotNode*)ptr;
	}

	internal unsafe static TagNode* Allocate(ProxyArgL* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (384307168202282325uL < _Count || (ptr = @new(_Count * 48)) == null)
			{
				avsc();
				return null;
			}
		}
		return (TagNode*)ptr;
	}

	internal unsafe static ListNode2* Allocate(ListIterator* e, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (177372539170284150uL < _Count || (ptr = @new(_Count * 104)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ListNode2*)ptr;
	}

	internal unsafe static ErrorInfoAllocator* SelectOnCopy(ErrorInfoAllocator* e, ErrorInfoAllocator* r)
	{
		return r;
	}

	internal unsafe static ErrorInfoAllocator* Construct(ErrorInfoAllocator* e)
	{
		return e;
	}

	[SpecialName]
	internal unsafe static ErrorInfoAllocator* Construct(ErrorInfoAllocator* e, ErrorInfoAllocator* _Right)
	{
		return e;
	}

	internal unsafe static ErrorInfo* Allocate(ErrorInfoAllocator* _Al, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			if (88686269585142075uL < _Count || (ptr = @new(_Count * 208)) == null)
			{
				avsc();
				return null;
			}
		}
		return (ErrorInfo*)ptr;
	}

	/// <summary>
	/// This equals the count limit in both ErrorInfo Allocate overloads. Keep the three values
	/// equal.
	/// </summary>
	internal unsafe static ulong MaxSize(ErrorInfoAllocatorRebind* e)
	{
		return 88686269585142075uL;
	}

	/// <summary>
	/// The copy is delegated to afdp through the ListHandle view. Returning e allows chained
	/// assignment.
	/// </summary>
	internal unsafe static OgdcIteratorBase* Assign(OgdcIteratorBase* e, OgdcIteratorBase* _Right)
	{
		afdp((ListHandle*)e, (ListHandle*)_Right);
		return e;
	}

	/// <summary>
	/// Uses afdi through the ContainerCore view. Block16Item127 must begin with ContainerCore's
	/// layout.
	/// </summary>
	internal unsafe static Block16Item127* Assign(Block16Item127* e, Block16Item127* _Right)
	{
		afdi((ContainerCore*)e, (ContainerCore*)_Right);
		return e;
	}

	/// <summary>
	/// Shares afdi with Block16Item127, so ContainerView must begin with the same ContainerCore
	/// layout.
	/// </summary>
	internal unsafe static ContainerView* Assign(ContainerView* e, ContainerView* _Right)
	{
		afdi((ContainerCore*)e, (ContainerCore*)_Right);
		return e;
	}
}
