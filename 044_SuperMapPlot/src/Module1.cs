internal partial class Module1
{
	/// <summary>
	/// Copy-constructs a histogram into the slot at _Ptr from _V0 by passing both pointers to bjhc.
	/// The allocator argument is never read. A null _Ptr counts as success: nothing is written and
	/// _V0 is not read.
	/// </summary>
	internal static unsafe void UninitCopyHistogram(NativeLayouts.HistogramAllocator* allocator, OGDC.OgdcHistogram* _Ptr, OGDC.OgdcHistogram* _V0)
	{
		OGDC.OgdcHistogram* ptr = _Ptr;
		// This flag stays false only if bjhc throws. That is the one path on which the finally
		// block calls delete.
		bool constructed = false;
		try
		{
			// The null test comes first so that a null destination never reaches bjhc and still
			// ends with constructed set to true.
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				// If this call throws, the next line never runs. The finally block then sees
				// constructed as false, and the exception keeps propagating after delete returns.
				bjhc(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			// Because the finally block also runs on normal return, success is told apart from
			// failure only by this flag.
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				// Both arguments are the same slot address, because ptr was copied from _Ptr
				// before the try and neither is changed afterwards.
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty. The slot and whatever object its stored pointer refers to are left
	/// exactly as they were.
	/// </summary>
	internal static unsafe void DestroyGridFunctionPointers(NativeLayouts.GridFunctionAllocator* allocator, UGC.UGGridFunction** _Ptr)
	{
	}

	/// <summary>
	/// Uses the same guarded copy as the histogram version, with bdyb doing the work for an S57
	/// object. A null destination skips bdyb and still counts as constructed.
	/// </summary>
	internal static unsafe void UninitCopyS57Object(NativeLayouts.ObjectAllocator* allocator, UGC.UGS57Object* _Ptr, UGC.UGS57Object* _V0)
	{
		UGC.UGS57Object* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				// A throw here leaves constructed false, so delete runs on the slot before the
				// exception leaves the method.
				bdyb(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for an expected-value record, done by bdyc. delete runs only when
	/// bdyc throws before constructed is set.
	/// </summary>
	internal static unsafe void UninitCopyS57ExpectedValue(NativeLayouts.ExpectedValueAllocator* allocator, UGC.UGS57ExpectedValue* _Ptr, UGC.UGS57ExpectedValue* _V0)
	{
		UGC.UGS57ExpectedValue* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyc(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for an attribute record through bdyd. The allocator pointer is
	/// accepted but never read.
	/// </summary>
	internal static unsafe void UninitCopyS57Attribute(NativeLayouts.AttributeAllocator* allocator, UGC.UGS57Attribute* _Ptr, UGC.UGS57Attribute* _V0)
	{
		UGC.UGS57Attribute* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyd(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for a specs object through bdye. With a null _Ptr the source is
	/// not touched.
	/// </summary>
	internal static unsafe void UninitCopyS57SpecsObject(NativeLayouts.S57SpecsObjectAllocator* allocator, UGC.UGS57SpecsObject* _Ptr, UGC.UGS57SpecsObject* _V0)
	{
		UGC.UGS57SpecsObject* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdye(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty, so calling it leaves the slot and its pointee unchanged.
	/// </summary>
	internal static unsafe void DestroyDatasetGroupPointers(NativeLayouts.DatasetGroupAllocator* allocator, UGC.UGDatasetGroup** _Ptr)
	{
	}

	/// <summary>
	/// Uses the same guarded copy for a dataset group item through bjgq, with delete reached only
	/// on a throw.
	/// </summary>
	internal static unsafe void UninitCopyDatasetGroupItem(NativeLayouts.DatasetGroupItemAllocator* allocator, UGC.UGDatasetGroupItem* _Ptr, UGC.UGDatasetGroupItem* _V0)
	{
		UGC.UGDatasetGroupItem* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bjgq(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty; neither argument is read.
	/// </summary>
	internal static unsafe void DestroyChtagWordItemPointers(NativeLayouts.ChtagWordItemAllocator* allocator, UGC.ChtagWordItem** _Ptr)
	{
	}

	/// <summary>
	/// The body is empty; neither argument is read.
	/// </summary>
	internal static unsafe void DestroyChtagWordPointers(NativeLayouts.ChtagWordAllocator* allocator, UGC.ChtagWord** _Ptr)
	{
	}

	/// <summary>
	/// Uses the same guarded copy for a multibyte string through bjhj. A null target returns
	/// without reading _V0.
	/// </summary>
	internal static unsafe void UninitCopyMBString(NativeLayouts.MBStringAllocator* allocator, OGDC.OgdcMBString* _Ptr, OGDC.OgdcMBString* _V0)
	{
		OGDC.OgdcMBString* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bjhj(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyS57FsptPointers(NativeLayouts.S57FSPTPtrAllocator* allocator, UGC.S57Fsp** _Ptr)
	{
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyS57FeaturePointers(NativeLayouts.S57FeatureAllocator* allocator, UGC.UGS57Feature** _Ptr)
	{
	}

	/// <summary>
	/// Uses the same guarded copy for an attribute-info record through bjgr.
	/// </summary>
	internal static unsafe void UninitCopyS57AttiInfo(NativeLayouts.S57AttiInfoAllocator* allocator, UGC.UGS57AttiInfo* _Ptr, UGC.UGS57AttiInfo* _V0)
	{
		UGC.UGS57AttiInfo* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bjgr(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for a style record through bjhr. The finally block calls delete
	/// only if bjhr throws.
	/// </summary>
	internal static unsafe void UninitCopyStyle(NativeLayouts.StyleAllocator* allocator, UGC.UGStyle* _Ptr, UGC.UGStyle* _V0)
	{
		UGC.UGStyle* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bjhr(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyChartObjectInfoPointers(NativeLayouts.ChartObjectInfoAllocator* allocator, UGC.UGChartObjectInfo** _Ptr)
	{
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyThemePointers(NativeLayouts.ThemeAllocator* allocator, UGC.UGTheme** _Ptr)
	{
	}

	/// <summary>
	/// Uses the same guarded copy for a sub-text record through bjie.
	/// </summary>
	internal static unsafe void UninitCopySubText(NativeLayouts.SubTextAllocator* allocator, UGC.UGSubText* _Ptr, UGC.UGSubText* _V0)
	{
		UGC.UGSubText* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bjie(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy through bdyo. ConstructRecordsetWithLayer below calls bdyo too,
	/// so both construction paths build these records the same way.
	/// </summary>
	internal static unsafe void UninitCopyRecordsetWithLayer(NativeLayouts.RecordsetWithLayerAllocator* allocator, UGC.UGRecordsetWithLayer* _Ptr, UGC.UGRecordsetWithLayer* _V0)
	{
		UGC.UGRecordsetWithLayer* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyo(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyLayerPointers(NativeLayouts.LayerAllocator* allocator, UGC.UGLayer** _Ptr)
	{
	}

	/// <summary>
	/// Copies the 8-byte pointer value stored at _V0 into _Ptr. Both slots then refer to the same
	/// event object, and that object itself is not duplicated. A null _Ptr leaves _V0 unread.
	/// </summary>
	internal static unsafe void UninitCopyGeoEventPointer(NativeLayouts.GeoEventAllocator* allocator, UGC.UGGeoEvent** _Ptr, UGC.UGGeoEvent** _V0)
	{
		UGC.UGGeoEvent** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one stored 8-byte pointer from _V0 into _Ptr. The layer it points at is shared, not
	/// copied.
	/// </summary>
	internal static unsafe void UninitCopyDynamicLayerPointer(NativeLayouts.DynamicLayerAllocator* allocator, UGC.UGDynamicLayer** _Ptr, UGC.UGDynamicLayer** _V0)
	{
		UGC.UGDynamicLayer** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for a label style record through bdyq.
	/// </summary>
	internal static unsafe void UninitCopyLabelStyle(NativeLayouts.LabelStyleAllocator* allocator, UGC.UG_LablelStyle* _Ptr, UGC.UG_LablelStyle* _V0)
	{
		UGC.UG_LablelStyle* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyq(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one stored 8-byte geometry pointer. After this, source and destination point at the
	/// same geometry.
	/// </summary>
	internal static unsafe void UninitCopyGeometryPointer(NativeLayouts.EditAssistantNodeBuffer* allocator, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// The body is empty; the slot is not read or written.
	/// </summary>
	internal static unsafe void DestroyOgdcCodeItemPointers(NativeLayouts.OgdcElementAllocator* allocator, OGDC.OgdcCodeItem** _Ptr)
	{
	}

	/// <summary>
	/// Copies one stored 8-byte pointer to a snap element, so both slots then share the element.
	/// </summary>
	internal static unsafe void UninitCopyEditSnapPointer(NativeLayouts.EditSnapElementAllocator* allocator, UGC.UGEditSnapElement** _Ptr, UGC.UGEditSnapElement** _V0)
	{
		UGC.UGEditSnapElement** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one stored 8-byte layer pointer. The allocator argument is never read.
	/// </summary>
	internal static unsafe void UninitCopyLayerPointer(NativeLayouts.EditHistoryNodeBuffer* allocator, UGC.UGLayer** _Ptr, UGC.UGLayer** _V0)
	{
		UGC.UGLayer** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one stored 8-byte edit-geometry pointer. A null destination skips the read of _V0.
	/// </summary>
	internal static unsafe void UninitCopyEditGeometryPointer(NativeLayouts.EditGeometryAllocator* allocator, UGC.EditGeometry** _Ptr, UGC.EditGeometry** _V0)
	{
		UGC.EditGeometry** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same guarded copy for a chart selection record through bdys.
	/// </summary>
	internal static unsafe void UninitCopyChartSelectFeature(NativeLayouts.ChartSelectFeatureAllocator* allocator, UGC.UGMapEditorWnd.ChartSelectFeature* _Ptr, UGC.UGMapEditorWnd.ChartSelectFeature* _V0)
	{
		UGC.UGMapEditorWnd.ChartSelectFeature* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdys(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Builds a default _Nonscalar_ptr_iterator_tag and passes it, with the _First/_Last records,
	/// the destination and the allocator, to beja. It returns whatever int pointer beja gives back.
	/// The two tag locals hold the same empty value.
	/// </summary>
	internal static unsafe int* CopyIntRange(NativeLayouts.NativeRecord133 _First, NativeLayouts.NativeRecord133 _Last, int* _Dest, NativeLayouts.IntAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return beja(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Has the same shape as CopyIntRange but sends the Unicode string records to beje, returning
	/// beje's pointer unchanged.
	/// </summary>
	internal static unsafe OGDC.OgdcUnicodeString* CopyUnicodeStringRange(NativeLayouts.NativeRecord119 _First, NativeLayouts.NativeRecord119 _Last, OGDC.OgdcUnicodeString* _Dest, NativeLayouts.UnicodeStringAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return beje(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Sends the NetCDF dimension range to bejh with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.UGNetCDFDim* CopyNetCDFDimRange(NativeLayouts.NativeRecord125 _First, NativeLayouts.NativeRecord125 _Last, UGC.UGNetCDFDim* _Dest, NativeLayouts.NetCDFDimAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return bejh(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Sends the geometry pointer range to bejj with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.UGGeometry** CopyGeometryPointerRange(NativeLayouts.NativeRecord121 _First, NativeLayouts.NativeRecord121 _Last, UGC.UGGeometry** _Dest, NativeLayouts.GeometryPointerAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return bejj(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Sends the field-info pointer range to bejl with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.UGModifyFieldInfo** CopyModifyFieldInfoPointerRange(NativeLayouts.NativeRecord124 _First, NativeLayouts.NativeRecord124 _Last, UGC.UGModifyFieldInfo** _Dest, NativeLayouts.ModifyFieldInfoPointerAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return bejl(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Sends the word item range to beke with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.tagWordItem* CopyTagWordItemRange(NativeLayouts.NativeRecord130 _First, NativeLayouts.NativeRecord130 _Last, UGC.tagWordItem* _Dest, NativeLayouts.TagWordItemAllocator2* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return beke(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Forwards allocator, slot and source to bekg unchanged and in the same order.
	/// </summary>
	internal static unsafe void ConstructWithAllocator(NativeLayouts.GenericAllocator* _Al, NativeLayouts.DitHandle* _Ptr, NativeLayouts.DitHandle* _V0)
	{
		bekg(_Al, _Ptr, _V0);
	}

	/// <summary>
	/// Sends the layer/recordset range to beki with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* CopyLayerIsNullRecordsetRange(NativeLayouts.NativeRecord123 _First, NativeLayouts.NativeRecord123 _Last, UGC.UGLayerIsNullRecordset* _Dest, NativeLayouts.LayerIsNullRecordsetAllocator* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return beki(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Sends the recordset-with-layer range to bekk with a default tag and returns its result.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* CopyRecordsetWithLayerRange(NativeLayouts.NativeRecord127 _First, NativeLayouts.NativeRecord127 _Last, UGC.UGRecordsetWithLayer* _Dest, NativeLayouts.RecordsetWithLayerAllocator2* _Al)
	{
		NativeLayouts._Nonscalar_ptr_iterator_tag copyTag;
		NativeLayouts._Nonscalar_ptr_iterator_tag tag = default(NativeLayouts._Nonscalar_ptr_iterator_tag);
		copyTag = tag;
		return bekk(_First, _Last, _Dest, _Al, copyTag);
	}

	/// <summary>
	/// Returns a default tag whatever is passed; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetIntIteratorTag(NativeLayouts.IntIterator* iterator, int** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetUnicodeStringIteratorTag(NativeLayouts.UnicodeStringIterator* iterator, OGDC.OgdcUnicodeString** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer whatever value is passed.
	/// </summary>
	internal static unsafe long* NullUnicodeStringPointer(OGDC.OgdcUnicodeString* value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Moves the address stored at _Where by _Off elements of 64 bytes each. For example, _Off = 3
	/// adds 192, and _Off = -1 subtracts 64. The tag argument is not read.
	/// </summary>
	internal static unsafe void AdvanceUnicodeStringIterator(OGDC.OgdcUnicodeString** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 64L;
	}

	/// <summary>
	/// Returns a zero pointer; value is ignored.
	/// </summary>
	internal static unsafe UGC.UGNetCDFDim* NullNetCDFDimPointer(UGC.UGNetCDFDim* value)
	{
		return (UGC.UGNetCDFDim*)0L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetNetCDFDimIteratorTag(NativeLayouts.NetCDFDimIterator* iterator, UGC.UGNetCDFDim** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullNetCDFDimAddress(UGC.UGNetCDFDim* value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Steps the stored address by 88 bytes per element. For example, _Off = 2 adds 176. This
	/// stride must match IncrementNetCDFDimIterator and DistanceNetCDFDimIterators, or positions
	/// computed by one will not line up with the others.
	/// </summary>
	internal static unsafe void AdvanceNetCDFDimIterator(UGC.UGNetCDFDim** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 88L;
	}

	/// <summary>
	/// Returns a zero pointer; value is ignored.
	/// </summary>
	internal static unsafe UGC.UGGeometry** NullGeometryPointer(UGC.UGGeometry** value)
	{
		return (UGC.UGGeometry**)0L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetGeometryPointerIteratorTag(NativeLayouts.GeometryPointerIterator* iterator, UGC.UGGeometry*** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullGeometryAddress(UGC.UGGeometry** value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Each element here is one 8-byte pointer, so _Off = 5 moves the stored address forward by 40
	/// bytes.
	/// </summary>
	internal static unsafe void AdvanceGeometryPointerIterator(UGC.UGGeometry*** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetModifyFieldInfoPointerIteratorTag(NativeLayouts.ModifyFieldInfoPointerIterator* iterator, UGC.UGModifyFieldInfo*** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullModifyFieldInfoAddress(UGC.UGModifyFieldInfo** value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Uses the same 8-byte stride as the geometry pointer version. _Off = -2 moves back 16 bytes.
	/// </summary>
	internal static unsafe void AdvanceModifyFieldInfoPointerIterator(UGC.UGModifyFieldInfo*** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 8L;
	}

	/// <summary>
	/// Returns a zero pointer; value is ignored.
	/// </summary>
	internal static unsafe UGC.tagWordItem* NullTagWordItemPointer(UGC.tagWordItem* value)
	{
		return (UGC.tagWordItem*)0L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetTagWordItemIteratorTag(NativeLayouts.TagWordItemIterator* iterator, UGC.tagWordItem** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullTagWordItemAddress(UGC.tagWordItem* value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Word items are stepped 16 bytes at a time, so _Off = 4 adds 64 to the stored address.
	/// </summary>
	internal static unsafe void AdvanceTagWordItemIterator(UGC.tagWordItem** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 16L;
	}

	/// <summary>
	/// Returns a zero pointer; value is ignored.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* NullLayerIsNullRecordsetPointer(UGC.UGLayerIsNullRecordset* value)
	{
		return (UGC.UGLayerIsNullRecordset*)0L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetLayerIsNullRecordsetIteratorTag(NativeLayouts.LayerIsNullRecordsetIterator* iterator, UGC.UGLayerIsNullRecordset** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullLayerIsNullRecordsetAddress(UGC.UGLayerIsNullRecordset* value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Uses a 16-byte stride, matching IncrementLayerIsNullRecordsetIterator. _Off = 1 adds 16.
	/// </summary>
	internal static unsafe void AdvanceLayerIsNullRecordsetIterator(UGC.UGLayerIsNullRecordset** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 16L;
	}

	/// <summary>
	/// Returns a zero pointer; value is ignored.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* NullRecordsetWithLayerPointer(UGC.UGRecordsetWithLayer* value)
	{
		return (UGC.UGRecordsetWithLayer*)0L;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetRecordsetWithLayerIteratorTag(NativeLayouts.RecordsetWithLayerIterator* iterator, UGC.UGRecordsetWithLayer** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a zero long pointer; value is ignored.
	/// </summary>
	internal static unsafe long* NullRecordsetWithLayerAddress(UGC.UGRecordsetWithLayer* value)
	{
		return (long*)0L;
	}

	/// <summary>
	/// Uses a 64-byte stride, the same one CopyRecordsetWithLayerRange's iterators are incremented
	/// and measured with. _Off = 2 adds 128.
	/// </summary>
	internal static unsafe void AdvanceRecordsetWithLayerIterator(UGC.UGRecordsetWithLayer** _Where, long _Off, NativeLayouts.random_access_iterator_tag iteratorTag)
	{
		*(long*)_Where = *(long*)_Where + _Off * 64L;
	}

	/// <summary>
	/// Uses the same guarded copy for an S57 record through bdyt, with delete reached only if bdyt
	/// throws.
	/// </summary>
	internal static unsafe void UninitCopyS57RS(NativeLayouts.S57RSAllocator* allocator, UGC.S57Rs* _Ptr, UGC.S57Rs* _V0)
	{
		UGC.S57Rs* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyt(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Subtracts the address stored in _Right from the one stored in iterator and divides by 4, the
	/// int step used by IncrementIntIterator. For example, 0x1010 minus 0x1000 is 16 bytes, or 4
	/// elements. The result is negative when iterator lies before _Right, and integer division
	/// truncates toward zero if the gap is not a multiple of 4.
	/// </summary>
	internal static unsafe long DistanceIntIterators(NativeLayouts.NativeRecord133* iterator, NativeLayouts.NativeRecord1122* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 4L;
	}

	/// <summary>
	/// Divides the byte gap by the 64-byte string stride. A gap of 320 bytes gives 5.
	/// </summary>
	internal static unsafe long DistanceUnicodeStringIterators(NativeLayouts.NativeRecord119* iterator, NativeLayouts.NativeBlock8_23* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 64L;
	}

	/// <summary>
	/// Divides the byte gap by 88. A gap of 264 bytes gives 3 elements.
	/// </summary>
	internal static unsafe long DistanceNetCDFDimIterators(NativeLayouts.NativeRecord125* iterator, NativeLayouts.NativeRecord47* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 88L;
	}

	/// <summary>
	/// Pointer elements are 8 bytes apart, so a 40-byte gap gives 5.
	/// </summary>
	internal static unsafe long DistanceGeometryPointerIterators(NativeLayouts.NativeRecord121* iterator, NativeLayouts.NativeRecord182* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 8L;
	}

	/// <summary>
	/// Divides the byte gap by 8. A 24-byte gap gives 3.
	/// </summary>
	internal static unsafe long DistanceModifyFieldInfoIterators(NativeLayouts.NativeRecord124* iterator, NativeLayouts.NativeRecord44* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 8L;
	}

	/// <summary>
	/// Divides the byte gap by 16. A 48-byte gap gives 3.
	/// </summary>
	internal static unsafe long DistanceTagWordItemIterators(NativeLayouts.NativeRecord130* iterator, NativeLayouts.NativeRecord109* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 16L;
	}

	/// <summary>
	/// Divides the byte gap by 16, the same stride the increment for this type uses.
	/// </summary>
	internal static unsafe long DistanceLayerIsNullRecordsetIterators(NativeLayouts.NativeRecord123* iterator, NativeLayouts.NativeRecord29* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 16L;
	}

	/// <summary>
	/// Divides the byte gap by 64. A 128-byte gap gives 2.
	/// </summary>
	internal static unsafe long DistanceRecordsetWithLayerIterators(NativeLayouts.NativeRecord127* iterator, NativeLayouts.NativeRecord58* _Right)
	{
		return (*(long*)iterator - *(long*)_Right) / 64L;
	}

	/// <summary>
	/// Reads the first 8 bytes of the iterator record as the element address. No end or null check
	/// is made.
	/// </summary>
	internal static unsafe int* DereferenceIntIterator(NativeLayouts.IntIterator* iterator)
	{
		return (int*)*(long*)iterator;
	}

	/// <summary>
	/// Advances in place by one 4-byte int and returns the same iterator pointer, so calls can be
	/// chained.
	/// </summary>
	internal static unsafe NativeLayouts.IntIterator* IncrementIntIterator(NativeLayouts.IntIterator* iterator)
	{
		*(long*)iterator += 4L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a string pointer without any bounds check.
	/// </summary>
	internal static unsafe OGDC.OgdcUnicodeString* DereferenceUnicodeStringIterator(NativeLayouts.UnicodeStringIterator* iterator)
	{
		return (OGDC.OgdcUnicodeString*)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward one 64-byte element in place and returns the same iterator.
	/// </summary>
	internal static unsafe NativeLayouts.UnicodeStringIterator* IncrementUnicodeStringIterator(NativeLayouts.UnicodeStringIterator* iterator)
	{
		*(long*)iterator += 64L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a dimension pointer.
	/// </summary>
	internal static unsafe UGC.UGNetCDFDim* DereferenceNetCDFDimIterator(NativeLayouts.NetCDFDimIterator* iterator)
	{
		return (UGC.UGNetCDFDim*)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward 88 bytes, one dimension element, in place.
	/// </summary>
	internal static unsafe NativeLayouts.NetCDFDimIterator* IncrementNetCDFDimIterator(NativeLayouts.NetCDFDimIterator* iterator)
	{
		*(long*)iterator += 88L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a pointer to a geometry pointer slot.
	/// </summary>
	internal static unsafe UGC.UGGeometry** DereferenceGeometryPointerIterator(NativeLayouts.GeometryPointerIterator* iterator)
	{
		return (UGC.UGGeometry**)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward one 8-byte pointer slot in place.
	/// </summary>
	internal static unsafe NativeLayouts.GeometryPointerIterator* IncrementGeometryPointerIterator(NativeLayouts.GeometryPointerIterator* iterator)
	{
		*(long*)iterator += 8L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a pointer to a field-info pointer slot.
	/// </summary>
	internal static unsafe UGC.UGModifyFieldInfo** DereferenceModifyFieldInfoPointerIterator(NativeLayouts.ModifyFieldInfoPointerIterator* iterator)
	{
		return (UGC.UGModifyFieldInfo**)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward one 8-byte slot in place.
	/// </summary>
	internal static unsafe NativeLayouts.ModifyFieldInfoPointerIterator* IncrementModifyFieldInfoPointerIterator(NativeLayouts.ModifyFieldInfoPointerIterator* iterator)
	{
		*(long*)iterator += 8L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a word item pointer.
	/// </summary>
	internal static unsafe UGC.tagWordItem* DereferenceTagWordItemIterator(NativeLayouts.TagWordItemIterator* iterator)
	{
		return (UGC.tagWordItem*)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward 16 bytes in place.
	/// </summary>
	internal static unsafe NativeLayouts.TagWordItemIterator* IncrementTagWordItemIterator(NativeLayouts.TagWordItemIterator* iterator)
	{
		*(long*)iterator += 16L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a layer/recordset pointer.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* DereferenceLayerIsNullRecordsetIterator(NativeLayouts.LayerIsNullRecordsetIterator* iterator)
	{
		return (UGC.UGLayerIsNullRecordset*)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward 16 bytes in place.
	/// </summary>
	internal static unsafe NativeLayouts.LayerIsNullRecordsetIterator* IncrementLayerIsNullRecordsetIterator(NativeLayouts.LayerIsNullRecordsetIterator* iterator)
	{
		*(long*)iterator += 16L;
		return iterator;
	}

	/// <summary>
	/// Reads the stored address as a recordset-with-layer pointer.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* DereferenceRecordsetWithLayerIterator(NativeLayouts.RecordsetWithLayerIterator* iterator)
	{
		return (UGC.UGRecordsetWithLayer*)*(long*)iterator;
	}

	/// <summary>
	/// Moves forward 64 bytes in place.
	/// </summary>
	internal static unsafe NativeLayouts.RecordsetWithLayerIterator* IncrementRecordsetWithLayerIterator(NativeLayouts.RecordsetWithLayerIterator* iterator)
	{
		*(long*)iterator += 64L;
		return iterator;
	}

	/// <summary>
	/// Works like DereferenceIntIterator, but on the record type that CopyIntRange receives.
	/// </summary>
	internal static unsafe int* DereferenceIntVectorIterator(NativeLayouts.NativeRecord133* iterator)
	{
		return (int*)*(long*)iterator;
	}

	/// <summary>
	/// Steps 4 bytes in place, the same divisor DistanceIntIterators uses.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord133* IncrementIntVectorIterator(NativeLayouts.NativeRecord133* iterator)
	{
		*(long*)iterator += 4L;
		return iterator;
	}

	/// <summary>
	/// Both operands share one record type here. The byte gap divided by 64 gives the element
	/// count, so a 192-byte gap gives 3.
	/// </summary>
	internal static unsafe long DistanceUnicodeStringCursors(NativeLayouts.NativeBlock8_23* cursor, NativeLayouts.NativeBlock8_23* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 64L;
	}

	/// <summary>
	/// Divides the byte gap by 88. An 88-byte gap gives 1.
	/// </summary>
	internal static unsafe long DistanceNetCDFDimCursors(NativeLayouts.NativeRecord47* cursor, NativeLayouts.NativeRecord47* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 88L;
	}

	/// <summary>
	/// Divides the byte gap by 8.
	/// </summary>
	internal static unsafe long DistanceGeometryPointerCursors(NativeLayouts.NativeRecord182* cursor, NativeLayouts.NativeRecord182* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 8L;
	}

	/// <summary>
	/// Divides the byte gap by 8.
	/// </summary>
	internal static unsafe long DistanceModifyFieldInfoCursors(NativeLayouts.NativeRecord44* cursor, NativeLayouts.NativeRecord44* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 8L;
	}

	/// <summary>
	/// Divides the byte gap by 16.
	/// </summary>
	internal static unsafe long DistanceTagWordItemCursors(NativeLayouts.NativeRecord109* cursor, NativeLayouts.NativeRecord109* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 16L;
	}

	/// <summary>
	/// Divides the byte gap by 16.
	/// </summary>
	internal static unsafe long DistanceLayerIsNullRecordsetCursors(NativeLayouts.NativeRecord29* cursor, NativeLayouts.NativeRecord29* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 16L;
	}

	/// <summary>
	/// Divides the byte gap by 64.
	/// </summary>
	internal static unsafe long DistanceRecordsetWithLayerCursors(NativeLayouts.NativeRecord58* cursor, NativeLayouts.NativeRecord58* _Right)
	{
		return (*(long*)cursor - *(long*)_Right) / 64L;
	}

	/// <summary>
	/// Reads the cursor's stored address as a string pointer.
	/// </summary>
	internal static unsafe OGDC.OgdcUnicodeString* DereferenceUnicodeStringCursor(NativeLayouts.NativeRecord119* cursor)
	{
		return (OGDC.OgdcUnicodeString*)*(long*)cursor;
	}

	/// <summary>
	/// Adds 64 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord119* IncrementUnicodeStringCursor(NativeLayouts.NativeRecord119* cursor)
	{
		*(long*)cursor += 64L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a dimension pointer.
	/// </summary>
	internal static unsafe UGC.UGNetCDFDim* DereferenceNetCDFDimCursor(NativeLayouts.NativeRecord125* cursor)
	{
		return (UGC.UGNetCDFDim*)*(long*)cursor;
	}

	/// <summary>
	/// Adds 88 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord125* IncrementNetCDFDimCursor(NativeLayouts.NativeRecord125* cursor)
	{
		*(long*)cursor += 88L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a geometry pointer slot.
	/// </summary>
	internal static unsafe UGC.UGGeometry** DereferenceGeometryPointerCursor(NativeLayouts.NativeRecord121* cursor)
	{
		return (UGC.UGGeometry**)*(long*)cursor;
	}

	/// <summary>
	/// Adds 8 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord121* IncrementGeometryPointerCursor(NativeLayouts.NativeRecord121* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a field-info pointer slot.
	/// </summary>
	internal static unsafe UGC.UGModifyFieldInfo** DereferenceModifyFieldInfoCursor(NativeLayouts.NativeRecord124* cursor)
	{
		return (UGC.UGModifyFieldInfo**)*(long*)cursor;
	}

	/// <summary>
	/// Adds 8 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord124* IncrementModifyFieldInfoCursor(NativeLayouts.NativeRecord124* cursor)
	{
		*(long*)cursor += 8L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a word item pointer.
	/// </summary>
	internal static unsafe UGC.tagWordItem* DereferenceTagWordItemCursor(NativeLayouts.NativeRecord130* cursor)
	{
		return (UGC.tagWordItem*)*(long*)cursor;
	}

	/// <summary>
	/// Adds 16 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord130* IncrementTagWordItemCursor(NativeLayouts.NativeRecord130* cursor)
	{
		*(long*)cursor += 16L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a layer/recordset pointer.
	/// </summary>
	internal static unsafe UGC.UGLayerIsNullRecordset* DereferenceLayerIsNullRecordsetCursor(NativeLayouts.NativeRecord123* cursor)
	{
		return (UGC.UGLayerIsNullRecordset*)*(long*)cursor;
	}

	/// <summary>
	/// Adds 16 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord123* IncrementLayerIsNullRecordsetCursor(NativeLayouts.NativeRecord123* cursor)
	{
		*(long*)cursor += 16L;
		return cursor;
	}

	/// <summary>
	/// Reads the stored address as a recordset-with-layer pointer.
	/// </summary>
	internal static unsafe UGC.UGRecordsetWithLayer* DereferenceRecordsetWithLayerCursor(NativeLayouts.NativeRecord127* cursor)
	{
		return (UGC.UGRecordsetWithLayer*)*(long*)cursor;
	}

	/// <summary>
	/// Adds 64 in place and returns the cursor.
	/// </summary>
	internal static unsafe NativeLayouts.NativeRecord127* IncrementRecordsetWithLayerCursor(NativeLayouts.NativeRecord127* cursor)
	{
		*(long*)cursor += 64L;
		return cursor;
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetIntVectorIteratorTag(NativeLayouts.NativeRecord133* iterator, int** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetUnicodeStringVectorIteratorTag(NativeLayouts.NativeRecord119* iterator, OGDC.OgdcUnicodeString** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetNetCDFDimVectorIteratorTag(NativeLayouts.NativeRecord125* iterator, UGC.UGNetCDFDim** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetGeometryVectorIteratorTag(NativeLayouts.NativeRecord121* iterator, UGC.UGGeometry*** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetModifyFieldInfoVectorIteratorTag(NativeLayouts.NativeRecord124* iterator, UGC.UGModifyFieldInfo*** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetTagWordItemVectorIteratorTag(NativeLayouts.NativeRecord130* iterator, UGC.tagWordItem** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetLayerIsNullRecordsetVectorIteratorTag(NativeLayouts.NativeRecord123* iterator, UGC.UGLayerIsNullRecordset** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Returns a default tag; neither argument is read.
	/// </summary>
	internal static unsafe NativeLayouts._Nonscalar_ptr_iterator_tag GetRecordsetWithLayerVectorIteratorTag(NativeLayouts.NativeRecord127* iterator, UGC.UGRecordsetWithLayer** target)
	{
		return default(NativeLayouts._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// Copies one 4-byte int from _V0 into _Ptr. A null _Ptr skips the read, and the allocator is
	/// never read.
	/// </summary>
	internal static unsafe void ConstructIntElement(NativeLayouts.IntAllocator* allocator, int* _Ptr, int* _V0)
	{
		int* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Forwards to bend with the target first and the source second.
	/// </summary>
	internal static unsafe void AssignUnicodeString(OGDC.OgdcUnicodeString* _Left, OGDC.OgdcUnicodeString* _Right)
	{
		bend(_Left, _Right);
	}

	/// <summary>
	/// Fills the slot through AssignNetCDFDim2, not AssignNetCDFDim below, so the two methods reach
	/// different callees. A throw from AssignNetCDFDim2 leads to delete.
	/// </summary>
	internal static unsafe void UninitCopyNetCDFDim(NativeLayouts.NetCDFDimAllocator* allocator, UGC.UGNetCDFDim* _Ptr, UGC.UGNetCDFDim* _V0)
	{
		UGC.UGNetCDFDim* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				AssignNetCDFDim2(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Forwards to benh with the target first and the source second.
	/// </summary>
	internal static unsafe void AssignNetCDFDim(UGC.UGNetCDFDim* _Left, UGC.UGNetCDFDim* _Right)
	{
		benh(_Left, _Right);
	}

	/// <summary>
	/// Copies one stored 8-byte geometry pointer, so both slots then share the geometry.
	/// </summary>
	internal static unsafe void ConstructGeometryPointerElement(NativeLayouts.GeometryPointerAllocator* allocator, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Swaps the two stored 8-byte pointer values through a temporary. The temporary must be read
	/// before _Left is overwritten, or its old value would be lost. The geometries themselves do
	/// not move.
	/// </summary>
	internal static unsafe void SwapGeometryPointers(UGC.UGGeometry** _Left, UGC.UGGeometry** _Right)
	{
		UGC.UGGeometry* ptr = (UGC.UGGeometry*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	/// <summary>
	/// Copies one stored 8-byte field-info pointer; the pointee is shared.
	/// </summary>
	internal static unsafe void ConstructModifyFieldInfoPointer(NativeLayouts.ModifyFieldInfoPointerAllocator* allocator, UGC.UGModifyFieldInfo** _Ptr, UGC.UGModifyFieldInfo** _V0)
	{
		UGC.UGModifyFieldInfo** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Uses the same three-step swap as SwapGeometryPointers: save left, copy right into left, then
	/// write the saved value to right.
	/// </summary>
	internal static unsafe void SwapModifyFieldInfoPointers(UGC.UGModifyFieldInfo** _Left, UGC.UGModifyFieldInfo** _Right)
	{
		UGC.UGModifyFieldInfo* ptr = (UGC.UGModifyFieldInfo*)*(long*)_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)ptr;
	}

	/// <summary>
	/// Builds the record through bdyo, the same call UninitCopyRecordsetWithLayer makes.
	/// </summary>
	internal static unsafe void ConstructRecordsetWithLayer(NativeLayouts.RecordsetWithLayerAllocator2* allocator, UGC.UGRecordsetWithLayer* _Ptr, UGC.UGRecordsetWithLayer* _V0)
	{
		UGC.UGRecordsetWithLayer* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				bdyo(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Forwards to beob with the target first and the source second.
	/// </summary>
	internal static unsafe void AssignRecordsetWithLayer(UGC.UGRecordsetWithLayer* _Left, UGC.UGRecordsetWithLayer* _Right)
	{
		beob(_Left, _Right);
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe int* ForwardIntPointer(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe UGC.UGGeometry** ForwardGeometryPointer(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe UGC.UGModifyFieldInfo** ForwardModifyFieldInfoPointer(UGC.UGModifyFieldInfo** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one stored 8-byte pointer, doing the same as ConstructGeometryPointerElement.
	/// </summary>
	internal static unsafe void CopyGeometryPointerElement(NativeLayouts.GeometryPointerAllocator* allocator, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Copies one stored 8-byte pointer, doing the same as ConstructModifyFieldInfoPointer.
	/// </summary>
	internal static unsafe void CopyModifyFieldInfoPointerElement(NativeLayouts.ModifyFieldInfoPointerAllocator* allocator, UGC.UGModifyFieldInfo** _Ptr, UGC.UGModifyFieldInfo** _V0)
	{
		UGC.UGModifyFieldInfo** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe int* PassThroughIntPointer(int* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one int in the same way as ConstructIntElement; _Al is not read.
	/// </summary>
	internal static unsafe void ConstructIntElementAllocated(NativeLayouts.IntElementAllocator* _Al, int* _Ptr, int* _V0)
	{
		int* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*_Ptr = *_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe UGC.UGNetCDFDim* PassThroughNetCDFDimPointer(UGC.UGNetCDFDim* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Fills a dimension slot through AssignNetCDFDim2, as UninitCopyNetCDFDim does; _Al is not
	/// read.
	/// </summary>
	internal static unsafe void ConstructNetCDFDimElement(NativeLayouts.BtkIterator* _Al, UGC.UGNetCDFDim* _Ptr, UGC.UGNetCDFDim* _V0)
	{
		UGC.UGNetCDFDim* ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				AssignNetCDFDim2(_Ptr, _V0);
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}

	/// <summary>
	/// Returns _Arg unchanged.
	/// </summary>
	internal static unsafe UGC.UGGeometry** PassThroughGeometryPointer(UGC.UGGeometry** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies one stored 8-byte geometry pointer. A null _Ptr leaves _V0 unread.
	/// </summary>
	internal static unsafe void ConstructGeometryPointerElementAllocated(NativeLayouts.GeometryPointerElementAllocator* _Al, UGC.UGGeometry** _Ptr, UGC.UGGeometry** _V0)
	{
		UGC.UGGeometry** ptr = _Ptr;
		bool constructed = false;
		try
		{
			bool targetIsNull = _Ptr == null;
			if (targetIsNull)
			{
				constructed = true;
			}
			else
			{
				*(long*)_Ptr = *(long*)_V0;
				constructed = true;
			}
		}
		finally
		{
			bool copyFailed = !constructed;
			if (copyFailed)
			{
				delete(ptr, _Ptr);
			}
		}
	}
}
