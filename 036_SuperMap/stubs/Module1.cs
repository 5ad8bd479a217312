// Stand-in for the native engine core's functions that part 036 calls: plain, each gives the empty or failed answer.
using System;

internal unsafe partial class Module1
{
        internal static unsafe void awjy(global::OGDC.OgdcUnicodeString* p0, global::OGDC.OgdcUnicodeString* p1) { }
        internal static unsafe void delete(void* p0, void* p1) { }
        internal static unsafe void awjq(global::UGC.UGNetCDFDim* p0, global::UGC.UGNetCDFDim* p1) { }
        internal static unsafe void atza(global::UGC.UGRecordsetWithLayer* p0, global::UGC.UGRecordsetWithLayer* p1) { }
        internal static long yyl;
        internal static void signal(int p0, long p1) { }
        internal static long yzd;
        internal static long yzx;
        internal static long aabr;
        internal static unsafe void auws(global::NativeInterop.CzqHandle* p0, global::NativeInterop.CzqHandle* p1) { }
        internal static unsafe void auwu(global::NativeInterop.CzqHandle* p0, global::NativeInterop.CzqHandle* p1) { }
        internal static unsafe void auwx(global::NativeInterop.CzrHandle* p0, global::NativeInterop.CzrHandle* p1) { }
        internal static unsafe void auwz(global::NativeInterop.CzrHandle* p0, global::NativeInterop.CzrHandle* p1) { }
        internal static unsafe void auxb(global::NativeInterop.CzsHandle* p0, global::NativeInterop.CzsHandle* p1) { }
        internal static unsafe void auxd(global::NativeInterop.CzsHandle* p0, global::NativeInterop.CzsHandle* p1) { }
        internal static unsafe void auxf(global::NativeInterop.CztHandle* p0, global::NativeInterop.CztHandle* p1) { }
        internal static unsafe void auxh(global::NativeInterop.CztHandle* p0, global::NativeInterop.CztHandle* p1) { }
        internal static unsafe void auxi(global::NativeInterop.CzuHandle* p0, global::NativeInterop.CzuHandle* p1) { }
        internal static unsafe void auxk(global::NativeInterop.CzuHandle* p0, global::NativeInterop.CzuHandle* p1) { }
        internal static unsafe void auzy(global::NativeInterop.CzvHandle* p0, global::NativeInterop.CzvHandle* p1) { }
        internal static unsafe void awnu(global::UGC.UGMap* p0) { }
        // The native allocator's free: nothing native is ever allocated here.
        internal static unsafe void delete(void* p0) { }
        internal static unsafe void avam(global::NativeInterop.CzwNodeSet* p0) { }
        internal static unsafe global::UGC.UGMap** auya(global::NativeInterop.TreeBase* p0, int* p1) { return default; }
        internal static unsafe void auyf(global::NativeInterop.CzqHandle* p0) { }
        internal static unsafe void auyp(global::NativeInterop.CzrHandle* p0) { }
        internal static unsafe void auyy(global::NativeInterop.CzsHandle* p0) { }
        internal static unsafe void auzh(global::NativeInterop.CztHandle* p0) { }
        internal static unsafe void auzq(global::NativeInterop.CzuHandle* p0) { }
        internal static unsafe void* badf(global::NativeInterop.AbmTree* p0, int* p1) { return default; }
        internal static unsafe void* avds(global::NativeInterop.AbmTree* p0, int* p1) { return default; }
        internal static unsafe void* @new(ulong p0) { return default; }
        internal static void ReportAllocationFailure() { }
        internal static unsafe global::NativeInterop.Record304Item01* avfx(global::NativeInterop.Record16Item07* p0, void* p1, void* p2) { return default; }
        internal static unsafe global::NativeInterop.Record216Item01* avfz(global::NativeInterop.Record16Item17* p0, void* p1, void* p2) { return default; }
        internal static unsafe global::NativeInterop.Record32Item01* avgb(global::NativeInterop.Record16Item06* p0, void* p1, void* p2) { return default; }
        internal static unsafe global::NativeInterop.Record32Item02* avgd(global::NativeInterop.Record16Item08* p0, void* p1, void* p2) { return default; }
        internal static unsafe global::NativeInterop.Record88Item01* avgf(global::NativeInterop.Record16Item09* p0, void* p1, void* p2) { return default; }
        internal static unsafe void avqe(global::NativeInterop.NativeRecord050* p0) { }
        internal static unsafe void FreeTextStyle(global::UGC.UGTextStyle* p0) { }
        internal static unsafe void FreeUnicodeString(global::OGDC.OgdcUnicodeString* p0) { }
        internal static unsafe void awmf(global::UGC.UGTextStyle* p0, global::UGC.UGTextStyle* p1) { }
        internal static long aacj;
        internal static long aafh;
        internal static unsafe void avxj(uint* p0, uint* p1, uint* p2, void* p3, void* p4) { }
        internal static long aahq;
        internal static unsafe void awpb(global::UGC.UGDrawGeoListener* p0) { }
        internal static unsafe ulong ahwm(global::NativeInterop.AbmTree* p0, int* p1) { return default; }
        internal static unsafe void alkc(global::NativeInterop.NativeRecord050* p0) { }
        internal static long aake;
        internal static unsafe void avzm(global::UGC.DdlObject* p0) { }
        internal static long aalk;
        internal static long aamc;
        internal static long aamu;
        internal static long aanm;
        internal static long aaoe;
        internal static long aaox;
        internal static long aapp;
        internal static long aaqo;
        internal static long aarq;
        internal static long aasi;
}
