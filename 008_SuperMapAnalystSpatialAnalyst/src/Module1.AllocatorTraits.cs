/*
 * Supplies allocator, node-cursor and iterator helpers for native-memory containers, all working
 * through pointers to fixed-layout structs. Each typed Allocate rejects a count above its fixed
 * bound, then asks @new for the count times the element byte size (1 for the sbyte buffers). If
 * the bound check or @new fails, it calls avsc and returns null, and a zero count returns null
 * without calling @new. Deallocate hands a block back to delete, and the MaxSize and TraitsMaxSize
 * overloads report fixed per-type count limits, several equal to the bound used by the matching
 * Allocate. Cursors keep a node pointer in their first 8 bytes: Construct overloads taking _Pnode
 * write that slot and GetNode reads it back, while Advance moves a stored pointer by a scaled
 * element offset and Assign overloads delegate the copy to afdp or afdi.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using CppStandardLib;
using static GeoCore.UGErrorObj;
using NativeInterop;

internal partial class Module1
{
	// delete and avsc are declared once, in Module1.cs.

	internal unsafe static void Deallocate(ProxyArgL* self, TagNode* _Ptr, ulong _Count)
	{
		// Releases the block through delete. The TagNode blocks it receives come from
		// Allocate(ProxyArgL*), which obtains them from @new in 48-byte steps.
		delete(_Ptr);
	}

	/// <summary>
	/// Each TraitsMaxSize in this group returns the same constant as the MaxSize overload for the
	/// same type further down. Both queries therefore report one limit, and a change to one
	/// constant must be mirrored in the other.
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(RasterCollectionErrorAllocator* self)
	{
		return 96076792050570581uL;
	}

	/// <summary>
	/// Matches MaxSize(SixteenByteAllocator*).
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(SixteenByteAllocator* self)
	{
		return 1152921504606846975uL;
	}

	/// <summary>
	/// Matches MaxSize(ThirtyTwoByteAllocator*).
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(ThirtyTwoByteAllocator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(OgdcVectorDatasetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Matches MaxSize(RelRuleAllocator*); BulkAddAllocator reports the same constant.
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(RelRuleAllocator* self)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong TraitsMaxSize(DdrMasterHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong TraitsMaxSize(RasterDatasetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Releases a ListNode2 block through delete. These blocks are handed out by
	/// Allocate(ListIterator*) in 104-byte steps.
	/// </summary>
	internal unsafe static void Deallocate(ListIterator* self, ListNode2* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Matches MaxSize(ViewIterator*).
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(ViewIterator* self)
	{
		return 36600682685931650uL;
	}

	internal unsafe static ulong TraitsMaxSize(SectionTypeAllocator* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong TraitsMaxSize(GeoRegionAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// ErrorIterator, AttriIterator and MatrixIterator all report this same constant in both their
	/// TraitsMaxSize and MaxSize forms.
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(ErrorIterator* self)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong TraitsMaxSize(AttriIterator* self)
	{
		return 768614336404564650uL;
	}

	/// <summary>
	/// AttriExIterator, FeatureIterator and FieldIterator share this constant, and their MaxSize
	/// overloads return it too.
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(AttriExIterator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(MatrixIterator* self)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong TraitsMaxSize(FeatureIterator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(FieldIterator* self)
	{
		return 576460752303423487uL;
	}

	/// <summary>
	/// Moves the pointer stored in the first 8 bytes of self by _Off elements of 4 bytes. A negative
	/// _Off moves backward, and no range is checked. For example, _Off = 3 adds 12 bytes. Returning
	/// self allows chained calls.
	/// </summary>
	internal unsafe static BinElm* Advance(BinElm* self, long _Off)
	{
		*(long*)self += _Off * 4;
		return self;
	}

	internal unsafe static void CheckCompatible(BinElm* self, BinElm* _Right)
	{
	}

	/// <summary>
	/// Same pattern as the BinElm overload, but with an 8-byte stride. For example, _Off = -2 moves
	/// the stored pointer back 16 bytes.
	/// </summary>
	internal unsafe static TagGorse* Advance(TagGorse* self, long _Off)
	{
		*(long*)self += _Off * 8;
		return self;
	}

	internal unsafe static void CheckCompatible(TagGorse* self, TagGorse* _Right)
	{
	}

	/// <summary>
	/// The allocator Construct overloads write nothing into self. Choosing the source allocator for a
	/// copy therefore amounts to returning _Right.
	/// </summary>
	internal unsafe static PointAllocator* SelectOnCopy(PointAllocator* self, PointAllocator* _Right)
	{
		return _Right;
	}

	/// <summary>
	/// Writes nothing into self. Returning the same pointer lets the call stand in an expression
	/// chain.
	/// </summary>
	internal unsafe static PointAllocator* Construct(PointAllocator* self)
	{
		return self;
	}

	/// <summary>
	/// The copy form also writes nothing from _Right into self, which is why SelectOnCopy can
	/// simply hand back _Right.
	/// </summary>
	[SpecialName]
	internal unsafe static PointAllocator* Construct(PointAllocator* self, PointAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Returns storage for _Count elements of 8 bytes each. The bound keeps _Count * 8 within 64
	/// bits: 2305843009213693951 * 8 = 18446744073709551608 fits, while one more would wrap to 0.
	/// </summary>
	internal unsafe static OgdcPoint* Allocate(PointAllocator* _Al, ulong _Count)
	{
		void* ptr = null;
		// A zero count skips both the bound check and @new. The result is then null without avsc
		// being called, so callers cannot tell an empty request from a failure by the pointer
		// alone.
		if (_Count != 0)
		{
			// The || short-circuits, so an oversized count never reaches @new and a wrapped byte
			// count is never requested. The assignment inside the condition keeps the @new result
			// in ptr for the return below.
			if (2305843009213693951uL < _Count || (ptr = @new(_Count * 8)) == null)
			{
				// Reached for both an oversized count and a null result from @new. If avsc
				// returns, the caller receives null and must check for it.
				avsc();
				return null;
			}
		}
		return (OgdcPoint*)ptr;
	}

	/// <summary>
	/// Same value as the PointAllocator bound, so a PointIterator reports the largest count
	/// Allocate(PointAllocator*) accepts.
	/// </summary>
	internal unsafe static ulong MaxSize(PointIterator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// 8-byte stride: _Off = 5 adds 40 bytes to the stored pointer, and a negative _Off steps back
	/// the same way.
	/// </summary>
	internal unsafe static NodeAspen* Advance(NodeAspen* self, long _Off)
	{
		*(long*)self += _Off * 8;
		return self;
	}

	internal unsafe static void CheckCompatible(NodeAspen* self, NodeAspen* _Right)
	{
	}

	/// <summary>
	/// Also an 8-byte stride, so one step moves the stored pointer to the next 8-byte slot.
	/// </summary>
	internal unsafe static SlotMaple* Advance(SlotMaple* self, long _Off)
	{
		*(long*)self += _Off * 8;
		return self;
	}

	internal unsafe static void CheckCompatible(SlotMaple* self, SlotMaple* _Right)
	{
	}

	/// <summary>
	/// 24-byte stride: _Off = 3 adds 72 bytes. The multiply happens on long, so _Off = -3 subtracts
	/// 72.
	/// </summary>
	internal unsafe static NodeIris* Advance(NodeIris* self, long _Off)
	{
		*(long*)self += _Off * 24;
		return self;
	}

	internal unsafe static void CheckCompatible(NodeIris* self, NodeIris* _Right)
	{
	}

	/// <summary>
	/// 32-byte stride: _Off = -1 subtracts 32 bytes from the stored pointer.
	/// </summary>
	internal unsafe static CellElm* Advance(CellElm* self, long _Off)
	{
		*(long*)self += _Off * 32;
		return self;
	}

	internal unsafe static void CheckCompatible(CellElm* self, CellElm* _Right)
	{
	}

	/// <summary>
	/// Writes _Pnode into the first 8 bytes, the slot GetNode(NodeBaseCursor*) reads. A record
	/// built here can therefore be read through a NodeBaseCursor view of the same memory.
	/// </summary>
	internal unsafe static Block8Record37* Construct(Block8Record37* self, NodeBase* _Pnode, SixteenByteBlock14* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// The default form leaves setting up the slot to aezk, called on the same memory viewed as a
	/// NodeBaseCursor.
	/// </summary>
	internal unsafe static Block8Record37* Construct(Block8Record37* self)
	{
		aezk((NodeBaseCursor*)self);
		return self;
	}

	/// <summary>
	/// Reads back the pointer that a Construct overload stored in the first 8 bytes. No check is
	/// made, so a zero slot yields a null node.
	/// </summary>
	internal unsafe static NodeBase* GetNode(NodeBaseCursor* self)
	{
		return (NodeBase*)(*(long*)self);
	}

	/// <summary>
	/// Same layout as the Block8Record37 form: the node pointer goes into the first 8 bytes for
	/// GetNode(RangeNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record36* Construct(Block8Record36* self, RangeNode* _Pnode, SixteenByteBlock13* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Initialization is delegated to aezm through the RangeNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record36* Construct(Block8Record36* self)
	{
		aezm((RangeNodeCursor*)self);
		return self;
	}

	internal unsafe static RangeNode* GetNode(RangeNodeCursor* self)
	{
		return (RangeNode*)(*(long*)self);
	}

	/// <summary>
	/// Stores _Pnode in the first 8 bytes, where GetNode(NodeSetCursor*) looks for it.
	/// </summary>
	internal unsafe static Block8Record13* Construct(Block8Record13* self, NodeSetNode* _Pnode, FieldList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Delegates default setup to aezo on the NodeSetCursor view.
	/// </summary>
	internal unsafe static Block8Record13* Construct(Block8Record13* self)
	{
		aezo((NodeSetCursor*)self);
		return self;
	}

	internal unsafe static NodeSetNode* GetNode(NodeSetCursor* self)
	{
		return (NodeSetNode*)(*(long*)self);
	}

	/// <summary>
	/// Same 8-byte node slot, read back by GetNode(UniqueNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record23* Construct(Block8Record23* self, UniqueNode* _Pnode, ValueList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Delegates default setup to aezq on the UniqueNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record23* Construct(Block8Record23* self)
	{
		aezq((UniqueNodeCursor*)self);
		return self;
	}

	internal unsafe static UniqueNode* GetNode(UniqueNodeCursor* self)
	{
		return (UniqueNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(LinkNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record22* Construct(Block8Record22* self, LinkNode* _Pnode, TextList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through aezs on the LinkNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record22* Construct(Block8Record22* self)
	{
		aezs((LinkNodeCursor*)self);
		return self;
	}

	internal unsafe static LinkNode* GetNode(LinkNodeCursor* self)
	{
		return (LinkNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(EntryNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record35* Construct(Block8Record35* self, EntryNode* _Pnode, SixteenByteBlock12* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through aezu on the EntryNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record35* Construct(Block8Record35* self)
	{
		aezu((EntryNodeCursor*)self);
		return self;
	}

	internal unsafe static EntryNode* GetNode(EntryNodeCursor* self)
	{
		return (EntryNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(KeyNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record32* Construct(Block8Record32* self, KeyNode* _Pnode, SixteenByteBlock09* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through aezw on the KeyNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record32* Construct(Block8Record32* self)
	{
		aezw((KeyNodeCursor*)self);
		return self;
	}

	internal unsafe static KeyNode* GetNode(KeyNodeCursor* self)
	{
		return (KeyNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(MapHeadCursor*).
	/// </summary>
	internal unsafe static Block8Record14* Construct(Block8Record14* self, MapHead* _Pnode, MarkerList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through aezy on the MapHeadCursor view.
	/// </summary>
	internal unsafe static Block8Record14* Construct(Block8Record14* self)
	{
		aezy((MapHeadCursor*)self);
		return self;
	}

	internal unsafe static MapHead* GetNode(MapHeadCursor* self)
	{
		return (MapHead*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(ItemNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record08* Construct(Block8Record08* self, ItemNode* _Pnode, ItemList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through afaa on the ItemNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record08* Construct(Block8Record08* self)
	{
		afaa((ItemNodeCursor*)self);
		return self;
	}

	internal unsafe static ItemNode* GetNode(ItemNodeCursor* self)
	{
		return (ItemNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(GroupNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record29* Construct(Block8Record29* self, GroupNode* _Pnode, SixteenByteBlock06* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through afac on the GroupNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record29* Construct(Block8Record29* self)
	{
		afac((GroupNodeCursor*)self);
		return self;
	}

	internal unsafe static GroupNode* GetNode(GroupNodeCursor* self)
	{
		return (GroupNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(SlotNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record18* Construct(Block8Record18* self, SlotNode* _Pnode, SlotList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through afae on the SlotNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record18* Construct(Block8Record18* self)
	{
		afae((SlotNodeCursor*)self);
		return self;
	}

	internal unsafe static SlotNode* GetNode(SlotNodeCursor* self)
	{
		return (SlotNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(TagNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record28* Construct(Block8Record28* self, TagNode* _Pnode, SixteenByteBlock05* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through afag on the TagNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record28* Construct(Block8Record28* self)
	{
		afag((TagNodeCursor*)self);
		return self;
	}

	internal unsafe static TagNode* GetNode(TagNodeCursor* self)
	{
		return (TagNode*)(*(long*)self);
	}

	/// <summary>
	/// Same node slot layout, read back by GetNode(ListNodeCursor*).
	/// </summary>
	internal unsafe static Block8Record03* Construct(Block8Record03* self, ListNode2* _Pnode, RasterList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Default setup goes through afai on the ListNodeCursor view.
	/// </summary>
	internal unsafe static Block8Record03* Construct(Block8Record03* self)
	{
		afai((ListNodeCursor*)self);
		return self;
	}

	internal unsafe static ListNode2* GetNode(ListNodeCursor* self)
	{
		return (ListNode2*)(*(long*)self);
	}

	/// <summary>
	/// Tear-down is delegated entirely to afar, with self passed unchanged.
	/// </summary>
	internal unsafe static void Destruct(FeatureBlockBase* self)
	{
		afar(self);
	}

	internal unsafe static sbyte* Allocate(SByteBuffer* self, ulong _Count)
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

	/// <summary>
	/// ulong.MaxValue is the same bound that Allocate(SByteBuffer*) tests against.
	/// </summary>
	internal unsafe static ulong MaxSize(SByteBuffer* self)
	{
		return ulong.MaxValue;
	}

	internal unsafe static ulong MaxSize(IntAllocator* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(DoubleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Reports the same limit as MaxSize(IntAllocator*).
	/// </summary>
	internal unsafe static ulong MaxSize(IntAllocatorRebind* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(ByteAllocator* self)
	{
		return ulong.MaxValue;
	}

	internal unsafe static ulong MaxSize(ThreadExHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// 24-byte elements: 768614336404564650 * 24 = 18446744073709551600, the largest multiple of 24
	/// not above ulong.MaxValue, so the byte count cannot wrap.
	/// </summary>
	internal unsafe static MapNode* Allocate(SetAllocatorRebind* self, ulong _Count)
	{
		void* ptr = null;
		if (_Count != 0)
		{
			// An oversized count stops here before @new is reached, and avsc runs in place of the
			// allocation.
			if (768614336404564650uL < _Count || (ptr = @new(_Count * 24)) == null)
			{
				avsc();
				return null;
			}
		}
		return (MapNode*)ptr;
	}

	internal unsafe static ulong MaxSize(Point2DAllocator* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(UnicodeStringAllocator* self)
	{
		return 288230376151711743uL;
	}

	internal unsafe static ulong MaxSize(JoinItemAllocator* self)
	{
		return 88686269585142075uL;
	}

	internal unsafe static ulong MaxSize(LinkItemAllocator* self)
	{
		return 23058430092136939uL;
	}

	internal unsafe static ulong MaxSize(FieldInfoAllocator* self)
	{
		return 26812128014112720uL;
	}

	internal unsafe static ulong MaxSize(FieldDefineAllocator* self)
	{
		return 230584300921369395uL;
	}

	internal unsafe static ulong MaxSize(ByteHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(MasterBaseAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DynSegHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DatasetAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DatasetInfoAllocator* self)
	{
		return 32025597350190193uL;
	}

	internal unsafe static ulong MaxSize(BandInfoAllocator* self)
	{
		return 65881228834676970uL;
	}

	internal unsafe static ulong MaxSize(UGBandInfoAllocator* self)
	{
		return 49060489557738169uL;
	}

	internal unsafe static ulong MaxSize(NetCdfDimAllocator* self)
	{
		return 209622091746699450uL;
	}

	internal unsafe static ulong MaxSize(TimeConditionAllocator* self)
	{
		return 92233720368547758uL;
	}

	internal unsafe static ulong MaxSize(LongAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(GeometryAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(FieldInfoPtrAllocatorRef* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(FeatureAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ModifyHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(BulkAddAllocator* self)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong MaxSize(Rect2DAllocator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MrHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(LogItemAllocator* self)
	{
		return 82351536043346212uL;
	}

	internal unsafe static ulong MaxSize(TreeNodeItemAllocator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MaybeItemAllocator* self)
	{
		return 461168601842738790uL;
	}

	internal unsafe static ulong MaxSize(VectorDatasetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(DataSourceHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RecordsetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(LabelAllocatorSizerEx* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static SlotBlockAllocator* Construct(SlotBlockAllocator* self)
	{
		return self;
	}

	internal unsafe static ulong MaxSize(WideAllocatorSizer* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(RasterBlockHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(WideKeyAllocatorSizer* self)
	{
		return 82351536043346212uL;
	}

	internal unsafe static ulong MaxSize(OpenedImagePluginHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RasterCollectionErrorAllocator* self)
	{
		return 96076792050570581uL;
	}

	internal unsafe static ulong MaxSize(SixteenByteAllocator* self)
	{
		return 1152921504606846975uL;
	}

	internal unsafe static ulong MaxSize(ThirtyTwoByteAllocator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(OgdcVectorDatasetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RelRuleAllocator* self)
	{
		return 512409557603043100uL;
	}

	internal unsafe static ulong MaxSize(DdrMasterHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(RasterDatasetHandleAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ViewIterator* self)
	{
		return 36600682685931650uL;
	}

	internal unsafe static ulong MaxSize(SectionTypeAllocator* self)
	{
		return 4611686018427387903uL;
	}

	internal unsafe static ulong MaxSize(GeoRegionAllocator* self)
	{
		return 2305843009213693951uL;
	}

	internal unsafe static ulong MaxSize(ErrorIterator* self)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(AttriIterator* self)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(AttriExIterator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(MatrixIterator* self)
	{
		return 768614336404564650uL;
	}

	internal unsafe static ulong MaxSize(FeatureIterator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong MaxSize(FieldIterator* self)
	{
		return 576460752303423487uL;
	}

	internal unsafe static ulong TraitsMaxSize(PointAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Standalone cursor form of the Block8Record37 constructor, filling the same first 8 bytes
	/// that GetNode reads.
	/// </summary>
	internal unsafe static NodeBaseCursor* Construct(NodeBaseCursor* self, NodeBase* _Pnode, SixteenByteBlock14* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static RangeNodeCursor* Construct(RangeNodeCursor* self, RangeNode* _Pnode, SixteenByteBlock13* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Same write as the other cursor constructors: only the 8-byte node slot is filled.
	/// </summary>
	internal unsafe static NodeSetCursor* Construct(NodeSetCursor* self, NodeSetNode* _Pnode, FieldList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static UniqueNodeCursor* Construct(UniqueNodeCursor* self, UniqueNode* _Pnode, ValueList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static LinkNodeCursor* Construct(LinkNodeCursor* self, LinkNode* _Pnode, TextList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static EntryNodeCursor* Construct(EntryNodeCursor* self, EntryNode* _Pnode, SixteenByteBlock12* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static KeyNodeCursor* Construct(KeyNodeCursor* self, KeyNode* _Pnode, SixteenByteBlock09* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static MapHeadCursor* Construct(MapHeadCursor* self, MapHead* _Pnode, MarkerList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static ItemNodeCursor* Construct(ItemNodeCursor* self, ItemNode* _Pnode, ItemList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static GroupNodeCursor* Construct(GroupNodeCursor* self, GroupNode* _Pnode, SixteenByteBlock06* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static SlotNodeCursor* Construct(SlotNodeCursor* self, SlotNode* _Pnode, SlotList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	internal unsafe static TagNodeCursor* Construct(TagNodeCursor* self, TagNode* _Pnode, SixteenByteBlock05* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Fills the slot read by GetNode(ListNodeCursor*), matching the Block8Record03 constructor.
	/// </summary>
	internal unsafe static ListNodeCursor* Construct(ListNodeCursor* self, ListNode2* _Pnode, RasterList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Copies the first 8 bytes of self into _Right and returns _Right, so the caller supplies the
	/// iterator storage.
	/// </summary>
	internal unsafe static SlotHazel* Begin(FeatureBlockBase* self, SlotHazel* _Right)
	{
		*(long*)_Right = *(long*)self;
		return _Right;
	}

	/// <summary>
	/// CopyAllocator has an empty body, so calling it changes neither self nor _Right.
	/// </summary>
	internal unsafe static void CopyAllocator(TwentyFourByteBlock052* self, ErrorInfoAllocatorRebind* _Right)
	{
	}

	/// <summary>
	/// Returns the caller's _Right storage untouched. Nothing is read from self.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* GetAllocator(TwentyFourByteBlock052* self, ErrorInfoAllocatorRebind* _Right)
	{
		return _Right;
	}

	/// <summary>
	/// Like the PointAllocator overload, returns _Right as the allocator to use for a copy.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* SelectOnCopy(ErrorInfoAllocatorRebind* self, ErrorInfoAllocatorRebind* _Right)
	{
		return _Right;
	}

	/// <summary>
	/// Releases ErrorInfo blocks handed out by Allocate(ErrorInfoAllocatorRebind*) in 208-byte
	/// steps.
	/// </summary>
	internal unsafe static void Deallocate(ErrorInfoAllocatorRebind* self, ErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	internal unsafe static sbyte* Allocate(CharAllocator* self, ulong _Count)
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

	/// <summary>
	/// Equal to MaxSize(CharAllocator*) and to the bound tested in Allocate(CharAllocator*).
	/// </summary>
	internal unsafe static ulong TraitsMaxSize(CharAllocator* self)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// 40-byte nodes: 461168601842738790 * 40 = 18446744073709551600, which still fits in 64 bits,
	/// so larger counts are refused before multiplying.
	/// </summary>
	internal unsafe static NodeBase* Allocate(NodeAllocatorRebind* self, ulong _Count)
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

	/// <summary>
	/// Same 24-byte size and bound as Allocate(SetAllocatorRebind*), and it also yields MapNode
	/// storage.
	/// </summary>
	internal unsafe static MapNode* Allocate(ListenerHandleAllocator* self, ulong _Count)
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

	/// <summary>
	/// 104-byte blocks: 177372539170284150 * 104 = 18446744073709551600, the last count whose byte
	/// size fits.
	/// </summary>
	internal unsafe static MapHead* Allocate(MapHeadAllocatorRebind* self, ulong _Count)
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

	/// <summary>
	/// 56-byte nodes: 329406144173384850 * 56 = 18446744073709551600, so the multiply below cannot
	/// overflow.
	/// </summary>
	internal unsafe static RangeNode* Allocate(RangeNodeAllocatorRebind* self, ulong _Count)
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

	/// <summary>
	/// Same 104-byte size and bound as the MapHead allocators.
	/// </summary>
	internal unsafe static NodeSetNode* Allocate(NodeSetAllocatorRebind* self, ulong _Count)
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

	/// <summary>
	/// 48-byte nodes: 384307168202282325 * 48 = 18446744073709551600. The same bound recurs in
	/// every 48-byte Allocate here.
	/// </summary>
	internal unsafe static UniqueNode* Allocate(OwnedBResult* self, ulong _Count)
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

	internal unsafe static LinkNode* Allocate(LinkNodeAllocatorRebind* self, ulong _Count)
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

	/// <summary>
	/// 80-byte nodes: 230584300921369395 * 80 = 18446744073709551600.
	/// </summary>
	internal unsafe static EntryNode* Allocate(OwnedDResult* self, ulong _Count)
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

	/// <summary>
	/// Same 40-byte size and bound as Allocate(NodeAllocatorRebind*).
	/// </summary>
	internal unsafe static KeyNode* Allocate(OwnedEResult* self, ulong _Count)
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

	/// <summary>
	/// 112-byte nodes: 164703072086692425 * 112 = 18446744073709551600.
	/// </summary>
	internal unsafe static ItemNode* Allocate(LinkCursorBase* self, ulong _Count)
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

	/// <summary>
	/// 176-byte nodes: 104811045873349725 * 176 = 18446744073709551600, so a count of
	/// 104811045873349726 is refused.
	/// </summary>
	internal unsafe static GroupNode* Allocate(OwnedGResult* self, ulong _Count)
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

	internal unsafe static SlotNode* Allocate(OwnedHResult* self, ulong _Count)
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

	internal unsafe static TagNode* Allocate(OwnedIResult* self, ulong _Count)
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

	/// <summary>
	/// Same 104-byte size and bound as the MapHead and NodeSet allocators.
	/// </summary>
	internal unsafe static ListNode2* Allocate(OwnedJResult* self, ulong _Count)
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
	/// Matches both TraitsMaxSize(PointAllocator*) and the bound in Allocate(PointAllocator*).
	/// </summary>
	internal unsafe static ulong MaxSize(PointAllocator* self)
	{
		return 2305843009213693951uL;
	}

	/// <summary>
	/// Same value as the bound in the ErrorInfo Allocate overloads and in
	/// MaxSize(ErrorInfoAllocatorRebind*).
	/// </summary>
	internal unsafe static ulong MaxSize(FeatureBlockBase* self)
	{
		return 88686269585142075uL;
	}

	/// <summary>
	/// Releases ErrorInfo blocks handed out by Allocate(ErrorInfoAllocator*) through delete.
	/// </summary>
	internal unsafe static void Deallocate(ErrorInfoAllocator* self, ErrorInfo* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Writes nothing, so a rebind allocator carries no state of its own.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* Construct(ErrorInfoAllocatorRebind* self)
	{
		return self;
	}

	/// <summary>
	/// Building the rebound form from an ErrorInfoAllocator copies nothing, since neither type's
	/// Construct writes to its memory.
	/// </summary>
	internal unsafe static ErrorInfoAllocatorRebind* Construct(ErrorInfoAllocatorRebind* self, ErrorInfoAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// 208-byte elements: 88686269585142075 * 208 = 18446744073709551600, the largest such product
	/// that fits in 64 bits.
	/// </summary>
	internal unsafe static ErrorInfo* Allocate(ErrorInfoAllocatorRebind* _Al, ulong _Count)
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
	/// Returns self with nothing taken from _Al, consistent with the stateless Construct overloads.
	/// </summary>
	internal unsafe static ErrorInfoAllocator* ConstructRebound(ErrorInfoAllocator* self, ErrorInfoAllocator* _Al)
	{
		return self;
	}

	/// <summary>
	/// Stores _Parg in the first 8 bytes, the same slot that Begin(FeatureBlockBase*) fills by
	/// copying from self.
	/// </summary>
	internal unsafe static SlotHazel* Construct(SlotHazel* self, ErrorInfo* _Parg, _Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal unsafe static ulong MaxSize(CharAllocator* self)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// Same 40-byte size and bound as the rebind and KeyNode allocators.
	/// </summary>
	internal unsafe static NodeBase* Allocate(NodeAllocator* self, ulong _Count)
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

	/// <summary>
	/// Same 104-byte size and bound as Allocate(MapHeadAllocatorRebind*).
	/// </summary>
	internal unsafe static MapHead* Allocate(MapHeadAllocator* self, ulong _Count)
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

	/// <summary>
	/// Same 56-byte size and bound as Allocate(RangeNodeAllocatorRebind*).
	/// </summary>
	internal unsafe static RangeNode* Allocate(RangeNodeAllocator* self, ulong _Count)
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

	internal unsafe static NodeSetNode* Allocate(NodeSetAllocator* self, ulong _Count)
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

	internal unsafe static UniqueNode* Allocate(UniqueNodeAllocator* self, ulong _Count)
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

	internal unsafe static LinkNode* Allocate(LinkNodeAllocator* self, ulong _Count)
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

	/// <summary>
	/// Same 80-byte size and bound as Allocate(OwnedDResult*).
	/// </summary>
	internal unsafe static EntryNode* Allocate(EntryBlockAllocator* self, ulong _Count)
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

	internal unsafe static KeyNode* Allocate(KeyBlockAllocator* self, ulong _Count)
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

	/// <summary>
	/// Same 112-byte size and bound as Allocate(LinkCursorBase*).
	/// </summary>
	internal unsafe static ItemNode* Allocate(SlotBlockAllocator* self, ulong _Count)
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

	/// <summary>
	/// Same 176-byte size and bound as Allocate(OwnedGResult*).
	/// </summary>
	internal unsafe static GroupNode* Allocate(GroupBlockAllocator* self, ulong _Count)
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

	internal unsafe static SlotNode* Allocate(ProxyArgK* self, ulong _Count)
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

	/// <summary>
	/// Pairs with Deallocate(ProxyArgL*), which returns these TagNode blocks to delete.
	/// </summary>
	internal unsafe static TagNode* Allocate(ProxyArgL* self, ulong _Count)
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

	/// <summary>
	/// Pairs with Deallocate(ListIterator*), which releases these ListNode2 blocks.
	/// </summary>
	internal unsafe static ListNode2* Allocate(ListIterator* self, ulong _Count)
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
	/// Returns the second argument unchanged, as the other SelectOnCopy overloads do.
	/// </summary>
	internal unsafe static ErrorInfoAllocator* SelectOnCopy(ErrorInfoAllocator* self, ErrorInfoAllocator* result)
	{
		return result;
	}

	internal unsafe static ErrorInfoAllocator* Construct(ErrorInfoAllocator* self)
	{
		return self;
	}

	[SpecialName]
	internal unsafe static ErrorInfoAllocator* Construct(ErrorInfoAllocator* self, ErrorInfoAllocator* _Right)
	{
		return self;
	}

	/// <summary>
	/// Identical bound and 208-byte size to Allocate(ErrorInfoAllocatorRebind*), so either
	/// allocator can supply blocks that Deallocate through delete handles alike.
	/// </summary>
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
	/// Equals the bound tested in Allocate(ErrorInfoAllocatorRebind*).
	/// </summary>
	internal unsafe static ulong MaxSize(ErrorInfoAllocatorRebind* self)
	{
		return 88686269585142075uL;
	}

	/// <summary>
	/// The copy is delegated to afdp through the ListHandle view. Returning self allows chained
	/// assignment.
	/// </summary>
	internal unsafe static OgdcIteratorBase* Assign(OgdcIteratorBase* self, OgdcIteratorBase* _Right)
	{
		afdp((ListHandle*)self, (ListHandle*)_Right);
		return self;
	}

	/// <summary>
	/// The copy is delegated to afdi through the ContainerCore view of both operands, and self is
	/// returned for chaining.
	/// </summary>
	internal unsafe static Block16Item127* Assign(Block16Item127* self, Block16Item127* _Right)
	{
		afdi((ContainerCore*)self, (ContainerCore*)_Right);
		return self;
	}

	/// <summary>
	/// Shares afdi with the Block16Item127 overload, so both types are copied through the same
	/// ContainerCore layout.
	/// </summary>
	internal unsafe static ContainerView* Assign(ContainerView* self, ContainerView* _Right)
	{
		afdi((ContainerCore*)self, (ContainerCore*)_Right);
		return self;
	}
}
