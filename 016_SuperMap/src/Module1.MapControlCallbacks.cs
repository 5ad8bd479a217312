/*
 * Bridges native map code and the managed MapControl. The callbacks take a pWnd value that holds a
 * GCHandle pointer and resolve it with ToMapControl. They wrap the native arguments in event-args
 * objects and raise the matching MapControl event; for point input and edit-begin they also copy
 * what handlers changed back through the native pointers. Most other methods are small unsafe
 * helpers that treat the first 8 bytes of a native record as one address, and copy, zero, compare,
 * advance, measure or delete through it. Others cast handle pointers between layout types and
 * forward to external routines for allocation, compound assignment and disposal, and
 * InstallSignalHandlers registers one handler for a set of signal numbers.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

using SuperMap;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

internal partial class Module1
{

	/// <summary>
	/// Returns the slot address it is given, unchanged. The Return/Assign/Release trio here and the
	/// two trios below follow the same pattern for UGImageData, UGGeoRect and UGGeoMapMargin slots.
	/// </summary>
	unsafe internal static UGC.UGImageData** ReturnImageDataPointer(UGC.UGImageData** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer held in _V0 into the slot _Ptr. The allocator argument plays no part in
	/// the result.
	/// </summary>
	unsafe internal static void AssignImageDataPointer(NativeLayouts.ImageDataAllocator* _Al, UGC.UGImageData** _Ptr, UGC.UGImageData** _V0)
	{
		// A null destination slot is skipped without error, so nothing is written and nothing is
		// thrown.
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	unsafe internal static void ReleaseImageDataPointer(NativeLayouts.ImageDataAllocator* _Al, UGC.UGImageData** _Ptr)
	{
	}

	unsafe internal static UGC.UGGeoRect** ReturnGeoRectPointer(UGC.UGGeoRect** _Arg)
	{
		return _Arg;
	}

	unsafe internal static void AssignGeoRectPointer(NativeLayouts.GeoRectAllocator* _Al, UGC.UGGeoRect** _Ptr, UGC.UGGeoRect** _V0)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	unsafe internal static void ReleaseGeoRectPointer(NativeLayouts.GeoRectAllocator* _Al, UGC.UGGeoRect** _Ptr)
	{
	}

	unsafe internal static UGC.UGGeoMapMargin** ReturnGeoMapMarginPointer(UGC.UGGeoMapMargin** _Arg)
	{
		return _Arg;
	}

	unsafe internal static void AssignGeoMapMarginPointer(NativeLayouts.GeoMapMarginAllocator* _Al, UGC.UGGeoMapMargin** _Ptr, UGC.UGGeoMapMargin** _V0)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_V0;
		}
	}

	unsafe internal static void ReleaseGeoMapMarginPointer(NativeLayouts.GeoMapMarginAllocator* _Al, UGC.UGGeoMapMargin** _Ptr)
	{
	}

	/// <summary>
	/// This method and ForwardIteratorAlias both hand back the iterator address as given; no
	/// iterator is created.
	/// </summary>
	unsafe internal static NativeLayouts.ForwardIteratorBase* ForwardIteratorPointer(NativeLayouts.ForwardIteratorBase* _Arg)
	{
		return _Arg;
	}

	unsafe internal static NativeLayouts.ForwardIteratorBase* ForwardIteratorAlias(NativeLayouts.ForwardIteratorBase* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Forwards the range [_First, _Last), the destination and the allocator to bnrc, together with
	/// a freshly constructed _Nonscalar_ptr_iterator_tag. The returned pointer is whatever bnrc
	/// returns.
	/// </summary>
	unsafe internal static long* CopyRangeToLongBuffer(NativeLayouts.ForwardIterator _First, NativeLayouts.ForwardIterator _Last, long* _Dest, NativeLayouts.LongAllocator* _Al)
	{
		var tag = new NativeLayouts._Nonscalar_ptr_iterator_tag();
		return bnrc(_First, _Last, _Dest, _Al, tag);
	}

	unsafe internal static long* ReturnLongPointer(long* _Src)
	{
		return _Src;
	}

	/// <summary>
	/// Returns self; the other argument does not affect the result.
	/// </summary>
	unsafe internal static NativeLayouts.random_access_iterator_tag* ReturnRandomAccessTag(NativeLayouts.random_access_iterator_tag* self, long** other)
	{
		return self;
	}

	/// <summary>
	/// Forwards the three boundary pointers to bnre along with two zero long values; the tag
	/// argument is not passed on.
	/// </summary>
	unsafe internal static void RotateLongRange(long* _First, long* _Mid, long* _Last, NativeLayouts.random_access_iterator_tag tag)
	{
		bnre(_First, _Mid, _Last, 0L, 0L);
	}

	/// <summary>
	/// Moves the pointer stored at _Where by _Off elements, not bytes, because C# arithmetic on
	/// long* scales by 8. A stored 0x1000 with _Off = 3 becomes 0x1018, and a negative _Off moves
	/// it backwards.
	/// </summary>
	unsafe internal static void AdvanceLongPointer(long** _Where, long _Off)
	{
		*_Where += _Off;
	}

	/// <summary>
	/// The same null-guarded pointer copy as AssignImageDataPointer: the value read from _Val lands
	/// in _Ptr only when _Ptr is non-null. The GeoRect and GeoMapMargin variants below repeat this.
	/// </summary>
	unsafe internal static void CopyImageDataPointer(NativeLayouts.ImageDataAllocator* self, UGC.UGImageData** _Ptr, UGC.UGImageData** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	unsafe internal static void CopyGeoRectPointer(NativeLayouts.GeoRectAllocator* self, UGC.UGGeoRect** _Ptr, UGC.UGGeoRect** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	unsafe internal static void CopyGeoMapMarginPointer(NativeLayouts.GeoMapMarginAllocator* self, UGC.UGGeoMapMargin** _Ptr, UGC.UGGeoMapMargin** _Val)
	{
		if (_Ptr != null)
		{
			*_Ptr = *_Val;
		}
	}

	unsafe internal static void FreeImageDataPointer(NativeLayouts.ImageDataAllocator* self, UGC.UGImageData** _Ptr)
	{
	}

	unsafe internal static void FreeGeoRectPointer(NativeLayouts.GeoRectAllocator* self, UGC.UGGeoRect** _Ptr)
	{
	}

	unsafe internal static void FreeGeoMapMarginPointer(NativeLayouts.GeoMapMarginAllocator* self, UGC.UGGeoMapMargin** _Ptr)
	{
	}

	/// <summary>
	/// Counterpart of CopyRangeToLongBuffer for NativeRecord8Byte91 iterators; it forwards to bnrp
	/// with a new default tag.
	/// </summary>
	unsafe internal static long* CopyIteratorRange(NativeLayouts.NativeRecord8Byte91 _First, NativeLayouts.NativeRecord8Byte91 _Last, long* _Dest, NativeLayouts.LongAllocator* _Al)
	{
		var tag = new NativeLayouts._Nonscalar_ptr_iterator_tag();
		return bnrp(_First, _Last, _Dest, _Al, tag);
	}

	/// <summary>
	/// Returns a new default tag; neither argument is read.
	/// </summary>
	unsafe internal static NativeLayouts._Nonscalar_ptr_iterator_tag DefaultIteratorTag(NativeLayouts.ForwardIterator* iterator, long** pointer)
	{
		return new NativeLayouts._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Returns null whatever pointer is passed in.
	/// </summary>
	unsafe internal static long* NullLongPointer(long* pointer)
	{
		return null;
	}

	unsafe internal static void AdvanceLongPointerTagged(long** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
	{
		*_Where += _Off;
	}

	/// <summary>
	/// Treats the first 8 bytes of each record as an address and returns their difference in 8-byte
	/// elements. Shift binds looser than subtraction, so this computes (a - b) &gt;&gt; 3: with a =
	/// 0x1040 and b = 0x1000, 64 &gt;&gt; 3 gives 8. The shift is arithmetic, so when a lies before
	/// b the count is negative, e.g. -16 &gt;&gt; 3 gives -2.
	/// </summary>
	unsafe internal static long LongPointerDistance(NativeLayouts.NativeRecord8Byte91* self, NativeLayouts.NativeRecord8Byte67* _Right)
	{
		return *(long*)self - *(long*)_Right >> 3;
	}

	/// <summary>
	/// Reads the address stored in the iterator's first 8 bytes and returns it as a long pointer,
	/// with no null check.
	/// </summary>
	unsafe internal static long* DereferenceIterator(NativeLayouts.ForwardIterator* self)
	{
		return *(long**)self;
	}

	/// <summary>
	/// Steps the stored address forward by 8 bytes, one long element, so 0x2000 becomes 0x2008. It
	/// returns the same iterator so calls can be chained.
	/// </summary>
	unsafe internal static NativeLayouts.ForwardIterator* IncrementIterator(NativeLayouts.ForwardIterator* self)
	{
		*(long*)self += 8L;
		return self;
	}

	/// <summary>
	/// Computes the same element-count distance as LongPointerDistance, here for two
	/// NativeRecord8Byte67 records.
	/// </summary>
	unsafe internal static long IteratorDistance(NativeLayouts.NativeRecord8Byte67* self, NativeLayouts.NativeRecord8Byte67* _Right)
	{
		return *(long*)self - *(long*)_Right >> 3;
	}

	/// <summary>
	/// Reads the stored address of a NativeRecord8Byte91 as a long pointer, in the same way as
	/// DereferenceIterator.
	/// </summary>
	unsafe internal static long* DereferenceBuiIterator(NativeLayouts.NativeRecord8Byte91* self)
	{
		return *(long**)self;
	}

	/// <summary>
	/// The NativeRecord8Byte91 form of IncrementIterator: it adds 8 to the stored address in place
	/// and returns self.
	/// </summary>
	unsafe internal static NativeLayouts.NativeRecord8Byte91* IncrementBuiIterator(NativeLayouts.NativeRecord8Byte91* self)
	{
		*(long*)self += 8L;
		return self;
	}

	unsafe internal static NativeLayouts._Nonscalar_ptr_iterator_tag DefaultBuiIteratorTag(NativeLayouts.NativeRecord8Byte91* iterator, long** pointer)
	{
		return new NativeLayouts._Nonscalar_ptr_iterator_tag();
	}

	/// <summary>
	/// Copies *_V0 into *_Ptr when _Ptr is non-null. The constructed flag is set only after the
	/// copy, so if the copy throws, the finally block passes the target to delete before the
	/// exception leaves. On a normal return delete is never called.
	/// </summary>
	unsafe internal static void AssignLongWithCleanup(NativeLayouts.LongAllocator* self, long* _Ptr, long* _V0)
	{
		long* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			// This line must stay after the copy; moving it earlier would skip the delete when the
			// copy fails.
			constructed = true;
		}
		finally
		{
			// Runs only on the exceptional path; at this point target and _Ptr hold the same
			// address.
			if (!constructed)
				delete(target, _Ptr);
		}
	}

	/// <summary>
	/// Exchanges the two longs through a temporary. Passing the same address for both leaves the
	/// value unchanged.
	/// </summary>
	unsafe internal static void SwapLongs(long* _Left, long* _Right)
	{
		long _Val = *_Left;
		*_Left = *_Right;
		*_Right = _Val;
	}

	unsafe internal static long* ReturnLongPointerAlias(long* _Arg)
	{
		return _Arg;
	}

	unsafe internal static long* ReturnLongPointerCopy(long* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Follows the same steps as AssignLongWithCleanup; only the allocator type differs, and
	/// AssignLongWithRollback below is the same again.
	/// </summary>
	unsafe internal static void AssignLongWithGuard(NativeLayouts.LongGuardAllocator* _Al, long* _Ptr, long* _V0)
	{
		long* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete(target, _Ptr);
		}
	}

	unsafe internal static void AssignLongWithRollback(NativeLayouts.LongGuardAllocator* self, long* _Ptr, long* _V0)
	{
		long* target = _Ptr;
		bool constructed = false;
		try
		{
			if (_Ptr != null)
			{
				*_Ptr = *_V0;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
				delete(target, _Ptr);
		}
	}

	/// <summary>
	/// Registers the single handler value akgp for each of seven signal numbers via signal. Calling
	/// it again registers the same handler for the same numbers.
	/// </summary>
	unsafe internal static void InstallSignalHandlers()
	{
		long handler = akgp;
		signal(2, handler);
		signal(4, handler);
		signal(8, handler);
		signal(11, handler);
		signal(15, handler);
		signal(21, handler);
		signal(22, handler);
	}

	/// <summary>
	/// Reinterprets both handle pointers as EkoHandle, forwards them to bntm and returns self, so
	/// the result can be chained like a compound assignment. Each Add/Subtract pair below works the
	/// same way with its own handle type and routine.
	/// </summary>
	unsafe internal static OGDC.HandleRef* AddAssignHandleRef(OGDC.HandleRef* self, OGDC.HandleRef* other)
	{
		bntm((NativeLayouts.EkoHandle*)self, (NativeLayouts.EkoHandle*)other);
		return self;
	}

	unsafe internal static OGDC.HandleRef* SubtractAssignHandleRef(OGDC.HandleRef* self, OGDC.HandleRef* other)
	{
		bnto((NativeLayouts.EkoHandle*)self, (NativeLayouts.EkoHandle*)other);
		return self;
	}

	unsafe internal static OGDC.IterRef* AddAssignIterRef(OGDC.IterRef* self, OGDC.IterRef* other)
	{
		bntr((NativeLayouts.EkpHandle*)self, (NativeLayouts.EkpHandle*)other);
		return self;
	}

	unsafe internal static OGDC.IterRef* SubtractAssignIterRef(OGDC.IterRef* self, OGDC.IterRef* other)
	{
		bntt((NativeLayouts.EkpHandle*)self, (NativeLayouts.EkpHandle*)other);
		return self;
	}

	unsafe internal static OGDC.KeyRef* AddAssignKeyRef(OGDC.KeyRef* self, OGDC.KeyRef* other)
	{
		bntv((NativeLayouts.EkqHandle*)self, (NativeLayouts.EkqHandle*)other);
		return self;
	}

	unsafe internal static OGDC.KeyRef* SubtractAssignKeyRef(OGDC.KeyRef* self, OGDC.KeyRef* other)
	{
		bntx((NativeLayouts.EkqHandle*)self, (NativeLayouts.EkqHandle*)other);
		return self;
	}

	unsafe internal static OGDC.RangeRef* AddAssignRangeRef(OGDC.RangeRef* self, OGDC.RangeRef* other)
	{
		bntz((NativeLayouts.EkrHandle*)self, (NativeLayouts.EkrHandle*)other);
		return self;
	}

	unsafe internal static OGDC.RangeRef* SubtractAssignRangeRef(OGDC.RangeRef* self, OGDC.RangeRef* other)
	{
		bnub((NativeLayouts.EkrHandle*)self, (NativeLayouts.EkrHandle*)other);
		return self;
	}

	unsafe internal static OGDC.NodeRef* AddAssignNodeRef(OGDC.NodeRef* self, OGDC.NodeRef* other)
	{
		bnuc((NativeLayouts.EksHandle*)self, (NativeLayouts.EksHandle*)other);
		return self;
	}

	unsafe internal static OGDC.NodeRef* SubtractAssignNodeRef(OGDC.NodeRef* self, OGDC.NodeRef* other)
	{
		bnue((NativeLayouts.EksHandle*)self, (NativeLayouts.EksHandle*)other);
		return self;
	}

	unsafe internal static OGDC.TreeRef* AddAssignTreeRef(OGDC.TreeRef* self, OGDC.TreeRef* other)
	{
		bnws((NativeLayouts.EktTree*)self, (NativeLayouts.EktTree*)other);
		return self;
	}

    /// <summary>
    /// Turns the window value passed back by native code into its MapControl: the value is read as
    /// a GCHandle pointer and the handle's target is cast to MapControl. Every callback with a pWnd
    /// resolves it this way. The cast throws if the target is some other type, and callers test
    /// only for a null result.
    /// </summary>
    unsafe internal static MapControl ToMapControl(void* pWnd)
    {
        var handle = GCHandle.FromIntPtr(new IntPtr(pWnd));
        return (MapControl)handle.Target;
    }

	/// <summary>
	/// Posts message 1040 with zero parameters through MapControl.SendNotifyMessageW. Unlike the
	/// other callbacks, data is passed on directly and is never resolved through ToMapControl.
	/// </summary>
	unsafe internal static void InvalidateCallBack(void* data)
	{
        MapControl.SendNotifyMessageW(data, 1040, 0u, 0u);
	}

	/// <summary>
	/// Raises GeometrySelected with the native selection count; nothing happens if the handle
	/// resolves to null.
	/// </summary>
	unsafe internal static void GeometrySelectedCallBack(long pWnd, int nSelectedGeometryCount)
	{
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			mapControl.OnGeometrySelected(new GeometrySelectedEventArgs(nSelectedGeometryCount));
		}
	}

	/// <summary>
	/// Has the same shape as GeometrySelectedCallBack but raises GeometrySelectChanged.
	/// </summary>
	unsafe internal static void GeometrySelectChangedCallBack(long pWnd, int nSelectedGeometryCount)
	{
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			mapControl.OnGeometrySelectChanged(new GeometrySelectChangedEventArgs(nSelectedGeometryCount));
		}
	}

    /// <summary>
    /// Lets handlers adjust an input point. The three coordinates are read from native memory into
    /// PointInputEventArgs, the event is raised, and the possibly changed X, Y and Z are written
    /// back through the same pointers. If handlers change nothing, the native values stay as they
    /// were; if the control is null, the pointers are neither read nor written.
    /// </summary>
    unsafe internal static void PointInputCallBack(long pWnd, double* dx, double* dy, double* dz)
	{
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
            PointInputEventArgs pointInputEventArgs = new PointInputEventArgs(*dx, *dy, *dz);
			// The write-back below must follow this call, since handlers set the new values on the
			// args object.
			mapControl.OnPointInputed(pointInputEventArgs);
			*dx = pointInputEventArgs.X;
			*dy = pointInputEventArgs.Y;
			*dz = pointInputEventArgs.Z;
		}
	}

	/// <summary>
	/// Starts the control's dynamic-layer auto-refresh timer. MapDynamicLayersRemoveCallBack below
	/// stops the same timer.
	/// </summary>
	unsafe internal static void MapDynamicLayersAddCallBack(long pWnd)
	{
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			mapControl.DynamicLayerAutoRefreshTimer.Start();
		}
	}

	unsafe internal static void MapDynamicLayersRemoveCallBack(long pWnd)
	{
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			mapControl.DynamicLayerAutoRefreshTimer.Stop();
		}
	}

    /// <summary>
    /// Runs when an edit-handle drag begins. ComputeEditGeometries turns the native pHandle array
    /// of nCount entries into indexes, an object count and Geometry objects. These go into
    /// EditHandleEventArgs together with the point (dx, dy) and the converted handle type, and the
    /// native cancel byte serves as both input and output.
    /// </summary>
    unsafe internal static void EditHandleBeginCallBack(long pWnd, byte* bCancel, int nEditSelType, int* pHandle, int nCount, double dx, double dy)
	{
        int[] indexs = null;
        Geometry[] geometries = null;
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			EditHandleType editHandleType = SuperMap.Mapping.MappingConvertor.ToEditHandleType(nEditSelType);
			// These are the starting values handlers see if ComputeEditGeometries leaves them
			// unchanged: empty arrays and an object count of -1.
			indexs = new int[0];
			int objectCount = -1;
			geometries = new Geometry[0];
			SuperMap.UI.MapControl.ComputeEditGeometries(mapControl, pHandle, nCount, ref indexs, ref objectCount, ref geometries);
			// Any non-zero byte counts as cancel. The result is written back as exactly 1 or 0, so
			// a native 2 comes back as 1 if handlers leave Cancel set.
			bool cancel = *bCancel != 0;
			EditHandleEventArgs editHandleEventArgs = new EditHandleEventArgs(dx, dy, editHandleType, cancel, indexs, objectCount, geometries);
			mapControl.OnEditHandleBegin(editHandleEventArgs);
			*bCancel = editHandleEventArgs.Cancel ? (byte)1 : (byte)0;
			// After the handlers return, ClearHandle is called on each non-null geometry from the
			// event; null entries in the array are skipped.
			foreach (Geometry geometry in geometries)
			{
				if (geometry != null)
				{
					geometry.ClearHandle();
				}
			}
		}
	}

    /// <summary>
    /// Follows the same steps as EditHandleBeginCallBack for a handle move, except that cancel is
    /// always passed as false and nothing is written back to native memory.
    /// </summary>
    unsafe internal static void EditHandleMoveCallBack(long pWnd, byte* bCancel, int nEditSelType, int* pHandle, int nCount, double dx, double dy)
	{
        int[] indexs = null;
        Geometry[] geometries = null;
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			EditHandleType editHandleType = MappingConvertor.ToEditHandleType(nEditSelType);
			indexs = new int[0];
			int objectCount = -1;
			geometries = new Geometry[0];
			SuperMap.UI.MapControl.ComputeEditGeometries(mapControl, pHandle, nCount, ref indexs, ref objectCount, ref geometries);
			EditHandleEventArgs editHandleEventArgs = new EditHandleEventArgs(dx, dy, editHandleType, false, indexs, objectCount, geometries);
			mapControl.OnEditHandleMove(editHandleEventArgs);
			foreach (Geometry geometry in geometries)
			{
				if (geometry != null)
				{
					geometry.ClearHandle();
				}
			}
		}
	}

	/// <summary>
	/// The finish form of the edit-handle callbacks takes no cancel pointer. It builds the args
	/// with cancel false, raises EditHandleFinish, then calls ClearHandle on the non-null
	/// geometries.
	/// </summary>
	unsafe internal static void EditHandleFinishCallBack(long pWnd, int nEditSelType, int* pHandle, int nCount, double dx, double dy)
	{
		int[] indexs = null;
		Geometry[] geometries = null;
		var mapControl = ToMapControl((void*)pWnd);
		if (mapControl != null)
		{
			EditHandleType editHandleType = MappingConvertor.ToEditHandleType(nEditSelType);
			indexs = new int[0];
			int objectCount = -1;
			geometries = new Geometry[0];
			SuperMap.UI.MapControl.ComputeEditGeometries(mapControl, pHandle, nCount, ref indexs, ref objectCount, ref geometries);
			EditHandleEventArgs editHandleEventArgs = new EditHandleEventArgs(dx, dy, editHandleType, false, indexs, objectCount, geometries);
			mapControl.OnEditHandleFinish(editHandleEventArgs);
			foreach (Geometry geometry in geometries)
			{
				if (geometry != null)
				{
					geometry.ClearHandle();
				}
			}
		}
	}

	/// <summary>
	/// Reinterprets the pointer as EkoHandle and disposes it through bnuz; DisposeEko below calls
	/// the same routine directly. The Iter, Key and Range forms likewise share bnvj, bnvs and bnwb
	/// with DisposeEkp, DisposeEkq and DisposeEkr.
	/// </summary>
	unsafe internal static void DisposeHandle(OGDC.HandleRef* self)
	{
		bnuz((NativeLayouts.EkoHandle*)self);
	}

	unsafe internal static void DisposeIter(OGDC.IterRef* self)
	{
		bnvj((NativeLayouts.EkpHandle*)self);
	}

	unsafe internal static void DisposeKey(OGDC.KeyRef* self)
	{
		bnvs((NativeLayouts.EkqHandle*)self);
	}

	unsafe internal static void DisposeRange(OGDC.RangeRef* self)
	{
		bnwb((NativeLayouts.EkrHandle*)self);
	}

	/// <summary>
	/// Calls bnws, the same routine AddAssignTreeRef uses, and returns self.
	/// </summary>
	unsafe internal static NativeLayouts.TreeNodeHandle* AssignTreeNode(NativeLayouts.TreeNodeHandle* self, NativeLayouts.TreeNodeHandle* _Right)
	{
		bnws((NativeLayouts.EktTree*)self, (NativeLayouts.EktTree*)_Right);
		return self;
	}

	/// <summary>
	/// Forwards the handle to bnwy without any cast.
	/// </summary>
	unsafe internal static void DisposeUgcHandle(UGC.UgcHandle* self)
	{
		bnwy(self);
	}

	/// <summary>
	/// Reads the first 8 bytes of the handle as an int pointer and returns that pointer.
	/// </summary>
	unsafe internal static int* ReturnUgcIntPointer(UGC.UgcIntHandle* self)
	{
		return *(int**)self;
	}

    /// <summary>
    /// Frees the block whose address is stored in the first 8 bytes of self, not self itself;
    /// self's memory and the address inside it stay as they were. The Kw to Lb variants below
    /// repeat this.
    /// </summary>
    unsafe internal static void ReleaseKvBlock(NativeLayouts.KvBlock* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseKwBlock(NativeLayouts.KwBlock* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseKxBlock(NativeLayouts.KxBlock* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseKyBlock(NativeLayouts.KyBlock* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseKzBlock(NativeLayouts.KzBlock* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseLaBlock(NativeLayouts.NativeBlock16Bytes44* self)
	{
		delete(*(void**)self);
	}

    unsafe internal static void ReleaseLbBlock(NativeLayouts.NativeRecord104* self)
	{
		delete(*(void**)self);
	}

	/// <summary>
	/// Copies the first 8-byte word of self into result and returns result. CopyEkpToEjx,
	/// CopyEkqToEjy, CopyEkrToEjz, CopyEksToEka and CopyEktToEmu work the same way for their types.
	/// </summary>
	unsafe internal static NativeLayouts.EjwRef* CopyEkoToEjw(NativeLayouts.EkoHandle* self, NativeLayouts.EjwRef* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	unsafe internal static void DisposeEko(NativeLayouts.EkoHandle* self)
	{
		bnuz(self);
	}

	/// <summary>
	/// Performs the same stored-address delete as ReleaseKvBlock. FreeElhBuffer, FreeElmBuffer,
	/// FreeElqBuffer, FreeEluBuffer and FreeElxBuffer follow it.
	/// </summary>
	unsafe internal static void FreeEleBuffer(NativeLayouts.EleBuffer* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static void DestroyEleElf(NativeLayouts.EleBuffer* self, NativeLayouts.ElfBlock* block)
	{
	}

	/// <summary>
	/// Returns result unchanged without writing to it; self is not read. The other Return...From...
	/// and Return...Copy helpers below behave the same way.
	/// </summary>
	unsafe internal static NativeLayouts.ElfBlock* ReturnElfFromEle(NativeLayouts.EleBuffer* self, NativeLayouts.ElfBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.ElfBlock* ReturnElfCopy(NativeLayouts.ElfBlock* self, NativeLayouts.ElfBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EjxRef* CopyEkpToEjx(NativeLayouts.EkpHandle* self, NativeLayouts.EjxRef* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	unsafe internal static void DisposeEkp(NativeLayouts.EkpHandle* self)
	{
		bnvj(self);
	}

	unsafe internal static void FreeElhBuffer(NativeLayouts.ElhBuffer* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static void DestroyElhEli(NativeLayouts.ElhBuffer* self, NativeLayouts.EliBlock* block)
	{
	}

	unsafe internal static NativeLayouts.EliBlock* ReturnEliFromElh(NativeLayouts.ElhBuffer* self, NativeLayouts.EliBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EliBlock* ReturnEliCopy(NativeLayouts.EliBlock* self, NativeLayouts.EliBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EjyRef* CopyEkqToEjy(NativeLayouts.EkqHandle* self, NativeLayouts.EjyRef* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	unsafe internal static void DisposeEkq(NativeLayouts.EkqHandle* self)
	{
		bnvs(self);
	}

	unsafe internal static void FreeElmBuffer(NativeLayouts.ElmBuffer* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static void DestroyElmEln(NativeLayouts.ElmBuffer* self, NativeLayouts.ElnBlock* block)
	{
	}

	unsafe internal static NativeLayouts.ElnBlock* ReturnElnFromElm(NativeLayouts.ElmBuffer* self, NativeLayouts.ElnBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.ElnBlock* ReturnElnCopy(NativeLayouts.ElnBlock* self, NativeLayouts.ElnBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EjzRef* CopyEkrToEjz(NativeLayouts.EkrHandle* self, NativeLayouts.EjzRef* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	unsafe internal static void DisposeEkr(NativeLayouts.EkrHandle* self)
	{
		bnwb(self);
	}

	unsafe internal static void FreeElqBuffer(NativeLayouts.ElqBuffer* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static void DestroyElqElr(NativeLayouts.ElqBuffer* self, NativeLayouts.ElrBlock* block)
	{
	}

	unsafe internal static NativeLayouts.ElrBlock* ReturnElrFromElq(NativeLayouts.ElqBuffer* self, NativeLayouts.ElrBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.ElrBlock* ReturnElrCopy(NativeLayouts.ElrBlock* self, NativeLayouts.ElrBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EkaRef* CopyEksToEka(NativeLayouts.EksHandle* self, NativeLayouts.EkaRef* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Disposes through bnwk; this is the only dispose helper here that uses that routine.
	/// </summary>
	unsafe internal static void DisposeEks(NativeLayouts.EksHandle* self)
	{
		bnwk(self);
	}

	unsafe internal static void FreeEluBuffer(NativeLayouts.EluBuffer* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static void DestroyEluElv(NativeLayouts.EluBuffer* self, NativeLayouts.ElvBlock* block)
	{
	}

	unsafe internal static NativeLayouts.ElvBlock* ReturnElvFromElu(NativeLayouts.EluBuffer* self, NativeLayouts.ElvBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.ElvBlock* ReturnElvCopy(NativeLayouts.ElvBlock* self, NativeLayouts.ElvBlock* result)
	{
		return result;
	}

	unsafe internal static void FreeElxBuffer(NativeLayouts.NativeRecord032* self)
	{
		delete(*(void**)self);
	}

	unsafe internal static NativeLayouts.ElyBlock* ReturnElyFromElx(NativeLayouts.NativeRecord032* self, NativeLayouts.ElyBlock* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.ElyBlock* ReturnElyCopy(NativeLayouts.ElyBlock* self, NativeLayouts.ElyBlock* result)
	{
		return result;
	}

	/// <summary>
	/// Returns self unchanged, as do the other single-argument Return helpers below.
	/// </summary>
	unsafe internal static NativeLayouts.EldNode* ReturnEld(NativeLayouts.EldNode* self)
	{
		return self;
	}

	/// <summary>
	/// Deletes the node passed in directly, unlike the buffer helpers above, which delete a stored
	/// address.
	/// </summary>
	unsafe internal static void FreeEleNode(NativeLayouts.EleBuffer* self, NativeLayouts.EntryNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.ElfBlock* ReturnElf(NativeLayouts.ElfBlock* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self; the second argument is not read, as in the other Return...With... helpers.
	/// </summary>
	unsafe internal static NativeLayouts.ElfBlock* ReturnElfWithEma(NativeLayouts.ElfBlock* self, NativeLayouts.EmaTree* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmaTree* ReturnEmaAlias(NativeLayouts.EmaTree* self, NativeLayouts.EmaTree* _Al)
	{
		return self;
	}

	/// <summary>
	/// Reinterprets the node address as a pointer to a node pointer; no memory is read. The other
	/// NodeTo...Pointer helpers do the same.
	/// </summary>
	unsafe internal static NativeLayouts.EntryNode** NodeToNodePointer(NativeLayouts.EntryNode* _Pnode)
	{
		return (NativeLayouts.EntryNode**)_Pnode;
	}

	unsafe internal static void FreeElhNode(NativeLayouts.ElhBuffer* self, NativeLayouts.EmdNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.EliBlock* ReturnEli(NativeLayouts.EliBlock* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EliBlock* ReturnEliWithEmf(NativeLayouts.EliBlock* self, NativeLayouts.EmfTree* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmfTree* ReturnEmf(NativeLayouts.EmfTree* self, NativeLayouts.EmfTree* _Al)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmdNode** NodeToEmdPointer(NativeLayouts.EmdNode* _Pnode)
	{
		return (NativeLayouts.EmdNode**)_Pnode;
	}

	unsafe internal static NativeLayouts.EllNode* ReturnEll(NativeLayouts.EllNode* self)
	{
		return self;
	}

	unsafe internal static void FreeElmNode(NativeLayouts.ElmBuffer* self, NativeLayouts.EmiNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.ElnBlock* ReturnEln(NativeLayouts.ElnBlock* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.ElnBlock* ReturnElnWithEmj(NativeLayouts.ElnBlock* self, NativeLayouts.EmjKey* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmjKey* ReturnEmj(NativeLayouts.EmjKey* self, NativeLayouts.EmjKey* _Al)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmiNode** NodeToEmiPointer(NativeLayouts.EmiNode* _Pnode)
	{
		return (NativeLayouts.EmiNode**)_Pnode;
	}

	unsafe internal static NativeLayouts.ElpNode* ReturnElp(NativeLayouts.ElpNode* self)
	{
		return self;
	}

	unsafe internal static void FreeElqNode(NativeLayouts.ElqBuffer* self, NativeLayouts.EmmNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.ElrBlock* ReturnElr(NativeLayouts.ElrBlock* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.ElrBlock* ReturnElrWithEmn(NativeLayouts.ElrBlock* self, NativeLayouts.EmnKey* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmnKey* ReturnEmn(NativeLayouts.EmnKey* self, NativeLayouts.EmnKey* _Al)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmmNode** NodeToEmmPointer(NativeLayouts.EmmNode* _Pnode)
	{
		return (NativeLayouts.EmmNode**)_Pnode;
	}

	unsafe internal static void FreeEluNode(NativeLayouts.EluBuffer* self, NativeLayouts.EmqNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.ElvBlock* ReturnElv(NativeLayouts.ElvBlock* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.ElvBlock* ReturnElvWithEmr(NativeLayouts.ElvBlock* self, NativeLayouts.EmrKey* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmrKey* ReturnEmr(NativeLayouts.EmrKey* self, NativeLayouts.EmrKey* _Al)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmqNode** NodeToEmqPointer(NativeLayouts.EmqNode* _Pnode)
	{
		return (NativeLayouts.EmqNode**)_Pnode;
	}

	unsafe internal static NativeLayouts.EmuIterator* CopyEktToEmu(NativeLayouts.EktTree* self, NativeLayouts.EmuIterator* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	/// <summary>
	/// Returns result as given; neither the tree nor result is read or written.
	/// </summary>
	unsafe internal static NativeLayouts.BvuRef* ReturnBvuFromEkt(NativeLayouts.EktTree* self, NativeLayouts.BvuRef* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.BvuRef* ReturnBvuFromEla(NativeLayouts.NativeBlock16Bytes44* self, NativeLayouts.BvuRef* result)
	{
		return result;
	}

	unsafe internal static void DestroyElaBvu(NativeLayouts.NativeBlock16Bytes44* self, NativeLayouts.BvuRef* value)
	{
	}

	unsafe internal static void DestroyElxEly(NativeLayouts.NativeRecord032* self, NativeLayouts.ElyBlock* block)
	{
	}

	unsafe internal static void FreeElxNode(NativeLayouts.NativeRecord032* self, NativeLayouts.EmvNode* _Pnode)
	{
		delete(_Pnode);
	}

	unsafe internal static NativeLayouts.ElyBlock* ReturnEly(NativeLayouts.ElyBlock* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.ElyBlock* ReturnElyWithEmw(NativeLayouts.ElyBlock* self, NativeLayouts.EmwKey* _Right)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmwKey* ReturnEmw(NativeLayouts.EmwKey* self, NativeLayouts.EmwKey* _Al)
	{
		return self;
	}

	/// <summary>
	/// Clears the handle's first 8-byte word to zero and returns self. ZeroDhz, ZeroDgl and ZeroDgk
	/// do the same for their handle types.
	/// </summary>
	unsafe internal static NativeLayouts.DigHandle* ZeroDig(NativeLayouts.DigHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	unsafe internal static NativeLayouts.DhzHandle* ZeroDhz(NativeLayouts.DhzHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Stores the node address in the iterator's first 8 bytes and returns self. The list argument
	/// is not stored, so only the node is kept; every Init...FromNode helper below does the same.
	/// </summary>
	unsafe internal static NativeLayouts.ElcIterator* InitElcFromNode(NativeLayouts.ElcIterator* self, NativeLayouts.EntryNode* _Pnode, NativeLayouts.EmcList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EjwRef* InitEjwFromNode(NativeLayouts.EjwRef* self, NativeLayouts.EntryNode* _Pnode, NativeLayouts.EmcList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.ElgIterator* InitElgFromNode(NativeLayouts.ElgIterator* self, NativeLayouts.EmdNode* _Pnode, NativeLayouts.EmhList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EjxRef* InitEjxFromNode(NativeLayouts.EjxRef* self, NativeLayouts.EmdNode* _Pnode, NativeLayouts.EmhList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.ElkIterator* InitElkFromNode(NativeLayouts.ElkIterator* self, NativeLayouts.EmiNode* _Pnode, NativeLayouts.EmlList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EjyRef* InitEjyFromNode(NativeLayouts.EjyRef* self, NativeLayouts.EmiNode* _Pnode, NativeLayouts.EmlList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EloIterator* InitEloFromNode(NativeLayouts.EloIterator* self, NativeLayouts.EmmNode* _Pnode, NativeLayouts.EmpList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EjzRef* InitEjzFromNode(NativeLayouts.EjzRef* self, NativeLayouts.EmmNode* _Pnode, NativeLayouts.EmpList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.ElsIterator* InitElsFromNode(NativeLayouts.ElsIterator* self, NativeLayouts.EmqNode* _Pnode, NativeLayouts.EmtList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EkaRef* InitEkaFromNode(NativeLayouts.EkaRef* self, NativeLayouts.EmqNode* _Pnode, NativeLayouts.EmtList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Forwards to bobh with a zero count and a zero last argument and returns the node pointer it
	/// gives. The Elh, Elm, Elq and Elu allocators call bobj, bobl, bobn and bobp the same way.
	/// </summary>
	unsafe internal static NativeLayouts.EntryNode* AllocateEleNode(NativeLayouts.EleBuffer* self)
	{
		return bobh(self, (ulong)0, 0);
	}

	/// <summary>
	/// Deletes _Ptr whatever _Count holds, so a count of 0 or of 100 frees the same single pointer.
	/// The Eli, Eln, Elr, Elv and Ely block frees behave alike.
	/// </summary>
	unsafe internal static void FreeElfBlock(NativeLayouts.ElfBlock* self, NativeLayouts.EntryNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmaTree* ReturnEmaCopy(NativeLayouts.EmaTree* self, NativeLayouts.EmaTree* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmaTree* ReturnEmaSelf(NativeLayouts.EmaTree* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self without copying anything from other; AssignEmf, AssignEmj, AssignEmn, AssignEmr
	/// and AssignEmw match this.
	/// </summary>
	unsafe internal static NativeLayouts.EmaTree* AssignEma(NativeLayouts.EmaTree* self, NativeLayouts.EmaTree* other)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmdNode* AllocateElhNode(NativeLayouts.ElhBuffer* self)
	{
		return bobj(self, (ulong)0, 0);
	}

	unsafe internal static void FreeEliBlock(NativeLayouts.EliBlock* self, NativeLayouts.EmdNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmfTree* ReturnEmfCopy(NativeLayouts.EmfTree* self, NativeLayouts.EmfTree* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmfTree* ReturnEmfSelf(NativeLayouts.EmfTree* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmfTree* AssignEmf(NativeLayouts.EmfTree* self, NativeLayouts.EmfTree* other)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmiNode* AllocateElmNode(NativeLayouts.ElmBuffer* self)
	{
		return bobl(self, (ulong)0, 0);
	}

	unsafe internal static void FreeElnBlock(NativeLayouts.ElnBlock* self, NativeLayouts.EmiNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmjKey* ReturnEmjCopy(NativeLayouts.EmjKey* self, NativeLayouts.EmjKey* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmjKey* ReturnEmjSelf(NativeLayouts.EmjKey* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmjKey* AssignEmj(NativeLayouts.EmjKey* self, NativeLayouts.EmjKey* other)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmmNode* AllocateElqNode(NativeLayouts.ElqBuffer* self)
	{
		return bobn(self, (ulong)0, 0);
	}

	unsafe internal static void FreeElrBlock(NativeLayouts.ElrBlock* self, NativeLayouts.EmmNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmnKey* ReturnEmnCopy(NativeLayouts.EmnKey* self, NativeLayouts.EmnKey* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmnKey* ReturnEmnSelf(NativeLayouts.EmnKey* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmnKey* AssignEmn(NativeLayouts.EmnKey* self, NativeLayouts.EmnKey* other)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmqNode* AllocateEluNode(NativeLayouts.EluBuffer* self)
	{
		return bobp(self, (ulong)0, 0);
	}

	unsafe internal static void FreeElvBlock(NativeLayouts.ElvBlock* self, NativeLayouts.EmqNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmrKey* ReturnEmrCopy(NativeLayouts.EmrKey* self, NativeLayouts.EmrKey* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmrKey* ReturnEmrSelf(NativeLayouts.EmrKey* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmrKey* AssignEmr(NativeLayouts.EmrKey* self, NativeLayouts.EmrKey* other)
	{
		return self;
	}

	/// <summary>
	/// Returns the address stored in the tree's first word as-is. SizeOfEkt and TailOfEkt offset
	/// that same address by 8 and 16 bytes.
	/// </summary>
	unsafe internal static NativeLayouts.EmvNode** HeadOfEkt(NativeLayouts.EktTree* self)
	{
		return (NativeLayouts.EmvNode**)*(long*)self;
	}

	unsafe internal static NativeLayouts.EmvNode** TailOfEkt(NativeLayouts.EktTree* self)
	{
		// For example, a stored 0x5000 gives 0x5010 here and 0x5008 from SizeOfEkt. These are
		// addresses, not the values stored at them.
		return (NativeLayouts.EmvNode**)(*(long*)self + 16L);
	}

	unsafe internal static NativeLayouts.EmvNode** SizeOfEkt(NativeLayouts.EktTree* self)
	{
		return (NativeLayouts.EmvNode**)(*(long*)self + 8L);
	}

	unsafe internal static void FreeElyBlock(NativeLayouts.ElyBlock* self, NativeLayouts.EmvNode* _Ptr, ulong _Count)
	{
		delete(_Ptr);
	}

	unsafe internal static NativeLayouts.EmwKey* ReturnEmwCopy(NativeLayouts.EmwKey* self, NativeLayouts.EmwKey* result)
	{
		return result;
	}

	unsafe internal static NativeLayouts.EmwKey* ReturnEmwSelf(NativeLayouts.EmwKey* self)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmwKey* AssignEmw(NativeLayouts.EmwKey* self, NativeLayouts.EmwKey* other)
	{
		return self;
	}

	unsafe internal static NativeLayouts.EmvNode** NodeToEmvPointer(NativeLayouts.EmvNode* _Pnode)
	{
		return (NativeLayouts.EmvNode**)_Pnode;
	}

	unsafe internal static NativeLayouts.DglHandle* ZeroDgl(NativeLayouts.DglHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	unsafe internal static NativeLayouts.DgkHandle* ZeroDgk(NativeLayouts.DgkHandle* self)
	{
		*(long*)self = 0L;
		return self;
	}

	unsafe internal static NativeLayouts.EkcIterator* InitEkcFromNode(NativeLayouts.EkcIterator* self, NativeLayouts.EntryNode* _Pnode, NativeLayouts.EmcList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EkdIterator* InitEkdFromNode(NativeLayouts.EkdIterator* self, NativeLayouts.EmdNode* _Pnode, NativeLayouts.EmhList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EkeIterator* InitEkeFromNode(NativeLayouts.EkeIterator* self, NativeLayouts.EmiNode* _Pnode, NativeLayouts.EmlList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EkfIterator* InitEkfFromNode(NativeLayouts.EkfIterator* self, NativeLayouts.EmmNode* _Pnode, NativeLayouts.EmpList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EkgIterator* InitEkgFromNode(NativeLayouts.EkgIterator* self, NativeLayouts.EmqNode* _Pnode, NativeLayouts.EmtList* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	unsafe internal static NativeLayouts.EmuIterator* InitEmuFromNode(NativeLayouts.EmuIterator* self, NativeLayouts.EmvNode* _Pnode, NativeLayouts.Blob16Item09* _Plist)
	{
		*(long*)self = (long)_Pnode;
		return self;
	}

	/// <summary>
	/// Two values are equal when their first 8-byte words match. MarshalAs U1 makes the bool return
	/// travel as a single byte when marshalled.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool AreEkbEqual(NativeLayouts.NativeBlock8Bytes53* self, NativeLayouts.NativeBlock8Bytes53* _Right)
	{
		return *(long*)self == *(long*)_Right;
	}

	/// <summary>
	/// The exact negation of AreEkbEqual over the same first word.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	unsafe internal static bool AreEkbNotEqual(NativeLayouts.NativeBlock8Bytes53* self, NativeLayouts.NativeBlock8Bytes53* _Right)
	{
		return *(long*)self != *(long*)_Right;
	}

	/// <summary>
	/// Deletes _Ptr; count does not affect what is freed, as in FreeEmfBlock below.
	/// </summary>
	unsafe internal static void FreeEmaBlock(NativeLayouts.EmaTree* self, NativeLayouts.EntryNode* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

	unsafe internal static void FreeEmfBlock(NativeLayouts.EmfTree* self, NativeLayouts.EmdNode* _Ptr, ulong count)
	{
		delete(_Ptr);
	}

}
