// Stand-in for the native engine core's functions that part 001 calls, and for the field-info functions that the
// generated module file declared as externs (with no library named). Allocation gives real memory (NativeBlock);
// setters and getters that name the same value keep it in the block, copies copy the block; nothing reads or
// writes a file, so every other function gives the empty or failed answer its callers handle.
internal unsafe partial class Module1
{
    internal static void FinishFieldInfo(OGDC.OgdcFieldInfo* p0) { }
    internal static OGDC.OgdcFieldInfo* CopyFieldInfo(OGDC.OgdcFieldInfo* p0, OGDC.OgdcFieldInfo* p1) { return p0; }
    internal static OGDC.OgdcFieldInfo* ConstructFieldInfo(OGDC.OgdcFieldInfo* p0) { return p0; }
    internal static int GetDatasetType(UGC.UGFeatureClassDefn* p0) { return 0; }
    internal static int GetRecordCount(UGC.UGFeatureClassDefn* p0) { return 0; }
    internal static byte AddFieldInfo(UGC.UGFeatureClassDefn* p0, OGDC.OgdcFieldInfo* p1) { return 0; }
    internal static void ResetFieldInfos(UGC.UGFeatureClassDefn* p0) { }
    internal static unsafe void SetSDEConnection(global::UGC.UGImportParams* p0, string server, string database, string user, string password, string port)
    {
        NativeBlock.Set(p0, "sdeserver", server);
        NativeBlock.Set(p0, "sdedatabase", database);
        NativeBlock.Set(p0, "sdeuser", user);
        NativeBlock.Set(p0, "sdepassword", password);
        NativeBlock.Set(p0, "sdeport", port);
    }
    // No native reader or writer stands behind these: no source file is read, every import and export fails.
    internal static unsafe int Import(global::UGC.UGDataExchange* p0, global::UGC.UGImportParams* p1, string p2, out string[] p3, out string[] p4) { p3 = null; p4 = null; return 0; }
    internal static unsafe int Export(global::UGC.UGDataExchange* p0, object p1, string p2) { return 0; }
    internal static unsafe global::UGC.RasterInfo* ReadRasterInfo(global::UGC.UGImportParams* p0, string p1) { return null; }
    internal static unsafe void byk(global::UGC.UGDGNImportParams* p0, global::UGC.UGDGNImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void _OgdcString_Init(global::OGDC.OgdcString* p0, global::OGDC.OgdcString* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void _OgdcString_Tidy(global::OGDC.OgdcString* p0) { }
    internal static unsafe int bxf(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|bxf"); }
    internal static unsafe void bxe(global::UGC.UGImportParams* p0, int p1) { }
    internal static unsafe int bxz(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|bxz"); }
    internal static unsafe void bxy(global::UGC.UGImportParams* p0, byte p1) { }
    internal static unsafe void cbi(global::UGC.UGModelImportParams* p0, global::UGC.UGModelImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void cbq(global::UGC.UGMrSIDImportParams* p0, global::UGC.UGMrSIDImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void bww(global::UGC.UGAiGridImportParams* p0, global::UGC.UGAiGridImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int bwy(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|bwy"); }
    internal static unsafe void bwx(global::UGC.UGRasterImportParams* p0, byte p1) { }
    internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode bxc(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|bxc"); }
    internal static unsafe void* @new(ulong p0) { return NativeBlock.Allocate(p0); }
    internal static unsafe void delete(void* p0) { NativeBlock.Free(p0); }
    internal static unsafe void bxb(global::UGC.UGRasterImportParams* p0, object p1) { }
    internal static unsafe int bxn(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|bxn"); }
    internal static unsafe int bxp(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|bxp"); }
    internal static unsafe void bxm(global::UGC.UGRasterImportParams* p0, int p1) { }
    internal static unsafe void bxo(global::UGC.UGRasterImportParams* p0, int p1) { }
    internal static unsafe void byg(global::UGC.UGCSVImportParams* p0, global::UGC.UGCSVImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void byb(global::UGC.UGCSVImportParams* p0, byte p1) { }
    internal static unsafe void bsn(global::UGC.UGDataExchange* p0, void* p1) { }
    internal static unsafe void duv(global::UGC.UGModelImportParams* p0, global::UGC.UGModelImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int byf(global::UGC.UGCSVImportParams* p0) { return NativeBlock.Get<int>(p0, "|byf"); }
    internal static unsafe void bye(global::UGC.UGCSVImportParams* p0, byte p1) { }
    internal static unsafe void bsr(long p0, void* p1) { }
    internal static unsafe int dpr(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|dpr"); }
    internal static unsafe void dpq(global::UGC.UGImportParams* p0, int p1) { }
    internal static unsafe global::UGC.UGDataExchange* NewDataExchange() { return (global::UGC.UGDataExchange*)NativeBlock.Allocate(1); }
    internal static unsafe int dva(global::UGC.UGModelImportParams* p0) { return NativeBlock.Get<int>(p0, "|dva"); }
    internal static unsafe void duz(global::UGC.UGModelImportParams* p0, byte p1) { }
    internal static unsafe void AllocImportParams(global::UGC.UGCoverageImportParams* p0, global::UGC.UGCoverageImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void bzu(global::UGC.UGENCImportParams* p0, global::UGC.UGENCImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void AllocImportParams(global::UGC.UGE00ImportParams* p0, global::UGC.UGE00ImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dsz(global::UGC.UGGJBImportParams* p0, global::UGC.UGGJBImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dte(global::UGC.UGGJB9121ImportParams* p0, global::UGC.UGGJB9121ImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void bzw(global::UGC.UGGDBFVectorImportParams* p0, global::UGC.UGGDBFVectorImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int Getimport_IgnoreAttrFieldInfo(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|import_ignoreattrfieldinfo"); }
    internal static unsafe void Setimport_IgnoreAttrFieldInfo(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|import_ignoreattrfieldinfo", p1); }
    internal static unsafe int dql(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|dql"); }
    internal static unsafe void cac(global::UGC.UGGMLImportParams* p0, global::UGC.UGGMLImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dqk(global::UGC.UGImportParams* p0, byte p1) { }
    internal static unsafe int bzs(global::UGC.UGENCImportParams* p0) { return NativeBlock.Get<int>(p0, "|bzs"); }
    internal static unsafe void bzt(global::UGC.UGENCImportParams* p0, byte p1) { }
    internal static unsafe int bxv(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|bxv"); }
    internal static unsafe void bxu(global::UGC.UGImportParams* p0, byte p1) { }
    internal static unsafe void dtp(global::UGC.UGGRIBImportParams* p0, global::UGC.UGGRIBImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void cau(global::UGC.UGLidarImportParams* p0, global::UGC.UGLidarImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int dpk(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|dpk"); }
    internal static unsafe void AllocImportParams(global::UGC.UGMifImportParams* p0, global::UGC.UGMifImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int cax(global::UGC.UGLidarImportParams* p0) { return NativeBlock.Get<int>(p0, "|cax"); }
    internal static unsafe void dpj(global::UGC.UGRasterImportParams* p0, byte p1) { }
    internal static unsafe int dpz(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|dpz"); }
    internal static unsafe int dqb(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|dqb"); }
    internal static unsafe int Getimport_Mode(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|import_mode"); }
    internal static unsafe void Setimport_Mode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "|import_mode", p1); }
    internal static unsafe void cbw(global::UGC.UGSCVImportParams* p0, global::UGC.UGSCVImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void cci(global::UGC.UGSdeVectorImportParams* p0, global::UGC.UGSdeVectorImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dpy(global::UGC.UGRasterImportParams* p0, int p1) { }
    internal static unsafe void dqa(global::UGC.UGRasterImportParams* p0, int p1) { }
    internal static unsafe void caw(global::UGC.UGLidarImportParams* p0, byte p1) { }
    internal static unsafe void AllocImportParams(global::UGC.UGShapeImportParams* p0, global::UGC.UGShapeImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dwz(global::UGC.UGSkpImportParams* p0, global::UGC.UGSkpImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int dnx(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|dnx"); }
    internal static unsafe int dxc(global::UGC.UGSkpImportParams* p0) { return NativeBlock.Get<int>(p0, "|dxc"); }
    internal static unsafe void dxb(global::UGC.UGSkpImportParams* p0, byte p1) { }
    internal static unsafe void AllocImportParams(global::UGC.UGMitabImportParams* p0, global::UGC.UGMitabImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode dpo(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|dpo"); }
    internal static unsafe int dny(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|dny"); }
    internal static unsafe void ccy(global::UGC.UGTemsTextLabelsImportParams* p0, global::UGC.UGTemsTextLabelsImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dpn(global::UGC.UGRasterImportParams* p0, object p1) { }
    internal static unsafe int Getimport_IsImportNullDataset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|import_isimportnulldataset"); }
    internal static unsafe void AllocImportParams(global::UGC.UGMiWorImportParams* p0, global::UGC.UGMiWorImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void Setimport_IsImportNullDataset(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|import_isimportnulldataset", p1); }
    internal static unsafe int Getbimport_as3D(global::UGC.UGShapeImportParams* p0) { return NativeBlock.Get<int>(p0, "|bimport_as3d"); }
    internal static unsafe void CopyOrangeTabParam(global::UGC.UGOrangeTabImportParams* p0, global::UGC.UGOrangeTabImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void CopyGPKGParam(global::UGC.UGGPKGImportParams* p0, global::UGC.UGGPKGImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void doa(global::UGC.UGFeatureClassDefn* p0) { }
    internal static unsafe global::OGDC.OgdcFieldInfo* djc(global::OGDC.OgdcFieldInfo* p0) { return default; }
    internal static unsafe void dje(global::OGDC.OgdcFieldInfo* p0, global::OGDC.OgdcFieldInfo* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void dnz(global::UGC.UGFeatureClassDefn* p0, global::OGDC.OgdcFieldInfo* p1) { }
    internal static unsafe void djd(global::OGDC.OgdcFieldInfo* p0) { }
    internal static unsafe void CopyGeoJSONParam(global::UGC.UGGEOJSONImportParams* p0, global::UGC.UGGEOJSONImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void copyOSMImportParams(global::UGC.UGOSMImportParams* p0, global::UGC.UGOSMImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void Setbimport_as3D(global::UGC.UGShapeImportParams* p0, byte p1) { NativeBlock.Set(p0, "|bimport_as3d", p1); }
    internal static unsafe int CopyIsAttributeIgnored(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|attributeignored"); }
    internal static unsafe void CopySimpleJsonParam(global::UGC.UGSimpleJsonImportParams* p0, global::UGC.UGSimpleJsonImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void CopyPersonalGDBVectorParam(global::UGC.UGPGDBVImportParams* p0, global::UGC.UGPGDBVImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void CopyVRTParam(global::UGC.UGVRTImportParams* p0, global::UGC.UGVRTImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void SetAttributeIgnored(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|attributeignored", p1); }
    internal static unsafe int GetImportMode(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|importmode"); }
    internal static unsafe int CopyIsImportEmptyDataset(global::UGC.UGImportParams* p0) { return NativeBlock.Get<int>(p0, "|importemptydataset"); }
    internal static unsafe void SetImportMode(global::UGC.UGImportParams* p0, int p1) { NativeBlock.Set(p0, "|importmode", p1); }
    internal static unsafe void SetIsImportEmptyDataset(global::UGC.UGImportParams* p0, byte p1) { NativeBlock.Set(p0, "|importemptydataset", p1); }
    internal static unsafe int CopyRasterBuilding(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|rasterbuilding"); }
    internal static unsafe void SetRasterBuilding(global::UGC.UGRasterImportParams* p0, byte p1) { NativeBlock.Set(p0, "|rasterbuilding", p1); }
    internal static unsafe int CopyPGDBVIs3DAs2D(global::UGC.UGPGDBVImportParams* p0) { return NativeBlock.Get<int>(p0, "|pgdbvis3das2d"); }
    internal static unsafe int CopyRasterCompsied(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|rastercompsied"); }
    internal static unsafe int CopyRasterIsSeperateBand(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<int>(p0, "|rasterisseperateband"); }
    internal static unsafe void SetPGDBVIs3DAs2D(global::UGC.UGPGDBVImportParams* p0, byte p1) { NativeBlock.Set(p0, "|pgdbvis3das2d", p1); }
    internal static unsafe void SetRasterCompsied(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "|rastercompsied", p1); }
    internal static unsafe void SetRasterIsSeperateBand(global::UGC.UGRasterImportParams* p0, int p1) { NativeBlock.Set(p0, "|rasterisseperateband", p1); }
    internal static unsafe global::UGC.UGRasterImportParams.IgnoreMode IgnoreMode(global::UGC.UGRasterImportParams* p0) { return NativeBlock.Get<global::UGC.UGRasterImportParams.IgnoreMode>(p0, "|ignoremode"); }
    internal static unsafe void bxj(global::UGC.UGBIPImportParams* p0, global::UGC.UGBIPImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void SetIgnoreMode(global::UGC.UGRasterImportParams* p0, global::UGC.UGRasterImportParams.IgnoreMode p1) { NativeBlock.Set(p0, "|ignoremode", p1); }
    internal static unsafe void cbo(global::UGC.UGModelDXFImportParams* p0, global::UGC.UGModelDXFImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void bxb(global::UGC.UGRasterImportParams* p0, global::UGC.UGRasterImportParams.IgnoreMode p1) { }
    internal static unsafe void bxh(global::UGC.UGBILImportParams* p0, global::UGC.UGBILImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void CopyEGCParam(global::UGC.UGEGCImportParams* p0, global::UGC.UGEGCImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void CopyGeo3DMLParam(global::UGC.UGVectorImportParams* p0, global::UGC.UGVectorImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void bxr(global::UGC.UGBSQImportParams* p0, global::UGC.UGBSQImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe void cdf(global::UGC.UGUSGSDemImportParams* p0, global::UGC.UGUSGSDemImportParams* p1) { NativeBlock.Copy(p0, p1); }
    internal static unsafe int GetFieldCount(global::UGC.UGFeatureClassDefn* p0) { return NativeBlock.Get<int>(p0, "|fieldcount"); }
    internal static unsafe global::SuperMap.Data.FieldInfo GetFieldInfo(global::UGC.UGFeatureClassDefn* p0, int p1) { return default; }
    internal static unsafe void SetDatasetType(global::UGC.UGFeatureClassDefn* p0, int p1) { NativeBlock.Set(p0, "|datasettype", p1); }
    internal static unsafe int GetNameCount(global::OGDC.ao* p0) { return NativeBlock.Get<int>(p0, "|namecount"); }
    internal static unsafe string GetNameAt(global::OGDC.ao* p0, int p1) { return default; }
    internal static unsafe int GetRasterWidth(global::UGC.RasterInfo* p0) { return NativeBlock.Get<int>(p0, "|rasterwidth"); }
    internal static unsafe int GetRasterHeight(global::UGC.RasterInfo* p0) { return NativeBlock.Get<int>(p0, "|rasterheight"); }
    internal static unsafe int GetRasterPixelFormat(global::UGC.RasterInfo* p0) { return NativeBlock.Get<int>(p0, "|rasterpixelformat"); }
    internal static unsafe double GetRasterResolution(global::UGC.RasterInfo* p0) { return NativeBlock.Get<double>(p0, "|rasterresolution"); }
    // The native exchange lists the file types it can write the source data to; none stands here.
    internal static int[] GetSupportedExportFileTypes(object p0) { return new int[0]; }
}
