// Stand-in for the native engine core's functions that part 044 calls: plain, no native engine behind
// them. The plot and default-style instances are not there (IntPtr.Zero), and every call gives the
// empty or failed answer.
using System;

internal unsafe partial class Module1
{
        // The native allocator's free: nothing native is ever allocated here.
        internal static unsafe void delete(void* p0, void* p1) { }
        internal static unsafe byte IsUseDefaultStyle(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultGridLineWidth(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultGridSurroundLineWidth(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultGridSymbolSize(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultLineWidth(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultLineWidth3D(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultSurroundLineWidth(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultSurroundLineWidth3D(System.IntPtr p0) { return default; }
        internal static unsafe double GetDefaultSymbolSize(System.IntPtr p0) { return default; }
        internal static unsafe double GetSymbolRankPos(System.IntPtr p0, int p1) { return default; }
        internal static unsafe OGDC.OgdcUnicodeString* beje(NativeLayouts.NativeRecord119 p0, NativeLayouts.NativeRecord119 p1, OGDC.OgdcUnicodeString* p2, NativeLayouts.UnicodeStringAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe System.IntPtr GetDefaultStyleInstance() { return default; }
        internal static unsafe System.IntPtr GetPlotInstance() { return default; }
        internal static unsafe System.IntPtr GetSymbolInstance(System.IntPtr p0, int p1) { return default; }
        internal static unsafe UGC.tagWordItem* beke(NativeLayouts.NativeRecord130 p0, NativeLayouts.NativeRecord130 p1, UGC.tagWordItem* p2, NativeLayouts.TagWordItemAllocator2* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe UGC.UGColor GetDefaultLineColor(System.IntPtr p0) { return default; }
        internal static unsafe UGC.UGColor GetDefaultSurroundLineColor(System.IntPtr p0) { return default; }
        internal static unsafe UGC.UGGeometry** bejj(NativeLayouts.NativeRecord121 p0, NativeLayouts.NativeRecord121 p1, UGC.UGGeometry** p2, NativeLayouts.GeometryPointerAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe UGC.UGGraphicObject.DotMode GetDefaultShowMode(System.IntPtr p0) { return default; }
        internal static unsafe UGC.UGGraphicObject.DotMode GetSymbolDefaultShowMode(System.IntPtr p0, int p1) { return default; }
        internal static unsafe UGC.UGGraphicObject.SurroundLineType GetDefaultSurroundLineType(System.IntPtr p0) { return default; }
        internal static unsafe UGC.UGLayerIsNullRecordset* beki(NativeLayouts.NativeRecord123 p0, NativeLayouts.NativeRecord123 p1, UGC.UGLayerIsNullRecordset* p2, NativeLayouts.LayerIsNullRecordsetAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe UGC.UGModifyFieldInfo** bejl(NativeLayouts.NativeRecord124 p0, NativeLayouts.NativeRecord124 p1, UGC.UGModifyFieldInfo** p2, NativeLayouts.ModifyFieldInfoPointerAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe UGC.UGNetCDFDim* bejh(NativeLayouts.NativeRecord125 p0, NativeLayouts.NativeRecord125 p1, UGC.UGNetCDFDim* p2, NativeLayouts.NetCDFDimAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe UGC.UGRecordsetWithLayer* bekk(NativeLayouts.NativeRecord127 p0, NativeLayouts.NativeRecord127 p1, UGC.UGRecordsetWithLayer* p2, NativeLayouts.RecordsetWithLayerAllocator2* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe int* beja(NativeLayouts.NativeRecord133 p0, NativeLayouts.NativeRecord133 p1, int* p2, NativeLayouts.IntAllocator* p3, NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe int DeleteSymbol(System.IntPtr p0, int p1) { return default; }
        internal static unsafe int DeleteUGSymbolInfo(System.IntPtr p0, UGC.UGSymbolInfo* p1, UGC.UGSymbolInfo* p2) { return default; }
        internal static unsafe int FindSymbolCode(System.IntPtr p0, int p1) { return default; }
        internal static unsafe int GetMaxEditPoints(int p0, int p1) { return default; }
        internal static unsafe int GetMinEditPoints(int p0, int p1) { return default; }
        internal static unsafe int GetRelationModelID(System.IntPtr p0, int p1) { return default; }
        internal static unsafe int IsMiddlePositionExist(System.IntPtr p0, int p1) { return default; }
        internal static unsafe void AssignNetCDFDim2(UGC.UGNetCDFDim* p0, UGC.UGNetCDFDim* p1) { }
        internal static unsafe void bdyb(UGC.UGS57Object* p0, UGC.UGS57Object* p1) { }
        internal static unsafe void bdyc(UGC.UGS57ExpectedValue* p0, UGC.UGS57ExpectedValue* p1) { }
        internal static unsafe void bdyd(UGC.UGS57Attribute* p0, UGC.UGS57Attribute* p1) { }
        internal static unsafe void bdye(UGC.UGS57SpecsObject* p0, UGC.UGS57SpecsObject* p1) { }
        internal static unsafe void bdyo(UGC.UGRecordsetWithLayer* p0, UGC.UGRecordsetWithLayer* p1) { }
        internal static unsafe void bdyq(UGC.UG_LablelStyle* p0, UGC.UG_LablelStyle* p1) { }
        internal static unsafe void bdys(UGC.UGMapEditorWnd.ChartSelectFeature* p0, UGC.UGMapEditorWnd.ChartSelectFeature* p1) { }
        internal static unsafe void bdyt(UGC.S57Rs* p0, UGC.S57Rs* p1) { }
        internal static unsafe void bekg(NativeLayouts.GenericAllocator* p0, NativeLayouts.DitHandle* p1, NativeLayouts.DitHandle* p2) { }
        internal static unsafe void bend(OGDC.OgdcUnicodeString* p0, OGDC.OgdcUnicodeString* p1) { }
        internal static unsafe void benh(UGC.UGNetCDFDim* p0, UGC.UGNetCDFDim* p1) { }
        internal static unsafe void beob(UGC.UGRecordsetWithLayer* p0, UGC.UGRecordsetWithLayer* p1) { }
        internal static unsafe void bjgq(UGC.UGDatasetGroupItem* p0, UGC.UGDatasetGroupItem* p1) { }
        internal static unsafe void bjgr(UGC.UGS57AttiInfo* p0, UGC.UGS57AttiInfo* p1) { }
        internal static unsafe void bjhc(OGDC.OgdcHistogram* p0, OGDC.OgdcHistogram* p1) { }
        internal static unsafe void bjhj(OGDC.OgdcMBString* p0, OGDC.OgdcMBString* p1) { }
        internal static unsafe void bjhr(UGC.UGStyle* p0, UGC.UGStyle* p1) { }
        internal static unsafe void bjie(UGC.UGSubText* p0, UGC.UGSubText* p1) { }
        internal static unsafe void CloseSymbolLib(System.IntPtr p0, int p1) { }
        internal static unsafe void ResetDefaultStyle(System.IntPtr p0) { }
        internal static unsafe void SetDefaultGridLineWidth(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultGridSurroundLineWidth(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultGridSymbolSize(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultLineColor(System.IntPtr p0, UGC.UGColor p1) { }
        internal static unsafe void SetDefaultLineWidth(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultLineWidth3D(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultShowMode(System.IntPtr p0, UGC.UGGraphicObject.DotMode p1) { }
        internal static unsafe void SetDefaultSurroundLineColor(System.IntPtr p0, UGC.UGColor p1) { }
        internal static unsafe void SetDefaultSurroundLineType(System.IntPtr p0, UGC.UGGraphicObject.SurroundLineType p1) { }
        internal static unsafe void SetDefaultSurroundLineWidth(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultSurroundLineWidth3D(System.IntPtr p0, double p1) { }
        internal static unsafe void SetDefaultSymbolSize(System.IntPtr p0, double p1) { }
        internal static unsafe void SetUseDefaultStyle(System.IntPtr p0, byte p1) { }
}
