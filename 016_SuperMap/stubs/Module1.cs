// Stand-in for the native engine core's functions that part 016 calls: plain, each gives the empty or failed answer, but for the values it is said to keep
// (a grid unique theme's items among them).
using System;

internal unsafe partial class Module1
{
        // The native allocator's free: nothing native is ever allocated here.
        internal static unsafe void delete(void* p0) { }
        internal static void delete(long p0) { }
        internal static unsafe void delete(void* p0, void* p1) { }
        internal static unsafe void bqpg(global::UGC.UGRasterBandInfo* p0, global::UGC.UGRasterBandInfo* p1) { }
        internal static unsafe void bqdo(global::UGC.UGDynamicLayerBase* p0, int p1) { }
        internal static unsafe void bqdp(global::UGC.UGDynamicLayerBase* p0, int p1) { }
        internal static unsafe void bqdq(global::UGC.UGDynamicLayerBase* p0, double p1) { }
        // A native theme's type is its block's first word, as the theme that made it wrote it.
        internal static unsafe global::UGC.UGTheme.UGThemeType bqhx(global::UGC.UGTheme* p0) { return *(global::UGC.UGTheme.UGThemeType*)p0; }
        internal static unsafe void bqpe(global::UGC.UGRasterBandInfo* p0) { }
        internal static unsafe void bpyv(global::OGDC.OgdcPoint3D* p0) { }
        internal static unsafe uint* bmts(global::NativeLayouts.UIntIterator p0, global::NativeLayouts.UIntIterator p1, uint* p2, global::NativeLayouts.UIntAllocator* p3, global::NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe void* bqej(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe int bqee(void* p0) { return default; }
        internal static unsafe void bqed(void* p0, int p1) { }
        internal static unsafe void bmtu(uint* p0, uint* p1, uint* p2, long p3, long p4) { }
        internal static unsafe uint* bmuh(global::NativeLayouts.NativeRecord8Byte95 p0, global::NativeLayouts.NativeRecord8Byte95 p1, uint* p2, global::NativeLayouts.UIntAllocator* p3, global::NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe void* bqel(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe global::UGC.UGMessageAdapter.UGMessageAdapterType bqdv(void* p0) { return default; }
        internal static unsafe global::UGC.UGMessageTransport.UGMessageTransportType bqef(void* p0) { return default; }
        internal static unsafe int brfp(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe int brip(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void briq(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void bqeh(global::UGC.UGStreamLayer* p0, double p1) { }
        internal static unsafe int brin(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void brio(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void* bqem(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe void bqdw(void* p0, global::System.IntPtr p1) { }
        internal static unsafe int brir(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void bris(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static long aifw;
        internal static void signal(int p0, long p1) { }
        internal static unsafe int briz(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe int briv(global::UGC.UGTrackingLayer* p0, int p1, int p2) { return default; }
        internal static unsafe void bqen(global::UGC.UGStreamLayer* p0, byte p1) { }
        internal static long aigu;
        internal static unsafe int bqeo(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe int bril(global::UGC.UGTrackingLayer* p0) { return default; }
        // The native window's user action, as MapControl.ChangeActinAndTrackMode keeps it.
        internal static unsafe int brel(global::UGC.UGMapEditorWnd* p0) { return *(int*)p0; }
        // The map window's editor: the stand-in's window is its own editor.
        internal static unsafe void* bqfx(global::UGC.UGMapEditorWnd* p0) { return p0; }
        internal static unsafe int brdp(void* p0) { return default; }
        internal static unsafe int brdi(void* p0) { return default; }
        internal static unsafe int brdj(void* p0) { return default; }
        internal static unsafe void brim(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void bqer(global::UGC.UGStreamLayer* p0, uint p1) { }
        internal static unsafe int brxz(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static void bqvy(int p0) { }
        internal static unsafe void brit(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static long aihn;
        internal static unsafe double bryb(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static long aiii;
        internal static unsafe int bqje(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void brjb(global::UGC.UGTrackingLayer* p0, double p1) { }
        internal static long aijc;
        internal static unsafe void bqjf(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int brjf(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe int brjg(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe int bqes(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe int bqrv(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqwg(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe void bqwh(global::UGC.UGTrackingLayer* p0, byte p1) { }
        internal static unsafe int brfw(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void brfv(global::UGC.UGMapEditorWnd* p0, int p1) { }
        internal static unsafe void bqep(global::UGC.UGStreamLayer* p0, uint p1) { }
        internal static unsafe void bqrw(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe void briy(global::UGC.UGTrackingLayer* p0) { }
        internal static unsafe int bqrx(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int brjc(global::UGC.UGTrackingLayer* p0, byte p1) { return default; }
        internal static long aijy;
        internal static unsafe void bqry(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe int brjd(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static long ailc;
        internal static unsafe int bqso(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int brje(global::UGC.UGTrackingLayer* p0) { return default; }
        internal static unsafe void bqsp(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int bqeq(global::UGC.UGStreamLayer* p0) { return default; }
        internal static unsafe uint bqsk(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqge(global::UGC.UGThemeLabel* p0, global::UGC.UGThemeLabel.UGLabelType p1) { }
        internal static unsafe void bqsl(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe int bqsm(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int bqwo(global::UGC.UGMap* p0) { return default; }
        internal static long ailu;
        internal static unsafe void bqsn(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int bqgr(global::UGC.UGThemeLabel* p0) { return default; }
        internal static long aimm;
        internal static unsafe void bqgq(global::UGC.UGThemeLabel* p0, byte p1) { }
        internal static long aion;
        internal static unsafe int brfr(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe double bqgp(global::UGC.UGThemeLabel* p0) { return default; }
        internal static unsafe int bqtd(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqzp(global::UGC.UGMap* p0, double p1, double p2, int p3) { }
        internal static unsafe void brfq(global::UGC.UGMapEditorWnd* p0, byte p1) { }
        internal static unsafe double bqgn(global::UGC.UGThemeLabel* p0) { return default; }
        internal static unsafe int brfs(global::UGC.UGMapEditorWnd* p0, global::UGC.UGAlignType p1, int p2, long p3, int p4) { return default; }
        internal static unsafe double bqgt(global::UGC.UGThemeLabel* p0) { return default; }
        internal static unsafe int brft(global::UGC.UGMapEditorWnd* p0, global::UGC.UGSameType p1, int p2) { return default; }
        internal static unsafe void bnby(global::OGDC.OgdcHistogram* p0, ulong p1, global::NativeLayouts.HistogramAllocator* p2, long p3, global::NativeLayouts._Nonscalar_ptr_iterator_tag p4) { }
        internal static unsafe global::OGDC.OgdcHistogram* bncc(global::OGDC.OgdcHistogram* p0, global::OGDC.OgdcHistogram* p1, global::OGDC.OgdcHistogram* p2, global::NativeLayouts.HistogramAllocator* p3, long p4, global::NativeLayouts._Nonscalar_ptr_iterator_tag p5) { return default; }
        internal static unsafe int brfu(global::UGC.UGMapEditorWnd* p0, global::UGC.UGSpaceType p1, global::UGC.UGSpaceAlignType p2) { return default; }
        internal static unsafe void bqtc(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe void bpyj(global::OGDC.OgdcHistogram* p0) { }
        internal static unsafe int brdo(void* p0) { return default; }
        internal static unsafe global::UGC.UGDisplayMode bqtf(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void brdn(void* p0, byte p1) { }
        internal static unsafe void brfv(global::UGC.UGMapEditorWnd* p0, byte p1) { }
        internal static unsafe void bqte(global::UGC.UGLayer* p0, global::UGC.UGDisplayMode p1) { }
        internal static unsafe void bqvt(global::UGC.UGWorkspace* p0, void* p1) { }
        internal static unsafe int bqst(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqss(global::UGC.UGLayer* p0, int p1) { }
        internal static unsafe void bpyj(global::OGDC.OgdcHistogram* p0, global::OGDC.OgdcHistogram* p1) { }
        internal static unsafe int breu(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe uint bqsb(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void brev(global::UGC.UGMapEditorWnd* p0, int p1) { }
        internal static unsafe void bqqv(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe void bqwm(global::UGC.UGMap* p0, global::UGC.UGWorkspace* p1) { }
        internal static unsafe int brew(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe double bqsw(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe double bqyk(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqsx(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe void brex(global::UGC.UGMapEditorWnd* p0, int p1) { }
        internal static unsafe void bqyl(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int bqsy(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe int brfc(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void bqsz(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe void bnem(global::NativeLayouts.EhpValue* p0, global::NativeLayouts.EhpValue* p1) { }
        internal static unsafe void brfd(global::UGC.UGMapEditorWnd* p0, byte p1) { }
        internal static unsafe uint bqsi(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bndr(global::UGC.UGBlockHandle* p0) { }
        internal static unsafe void bqyj(global::UGC.UGMap* p0, global::UGC.UGStyle* p1) { }
        internal static unsafe double brfa(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void bqsj(global::UGC.UGLayer* p0, uint p1) { }
        internal static unsafe uint bqxc(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void brfb(global::UGC.UGMapEditorWnd* p0, double p1) { }
        internal static unsafe double bqsc(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqxd(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe double brey(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void bqsd(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe int bqxm(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int bqxo(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int bqse(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void brez(global::UGC.UGMapEditorWnd* p0, double p1) { }
        internal static unsafe void bndt(global::UGC.UGBlockTable* p0) { }
        internal static unsafe int bqxe(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqsf(global::UGC.UGLayer* p0, byte p1) { }
        internal static long ajhg;
        internal static unsafe int bqsg(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqxf(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bnfc(global::NativeLayouts.NativeBlock77* p0) { }
        internal static unsafe void bnfq(global::NativeLayouts.NativeBlock68* p0) { }
        internal static unsafe void bnge(global::NativeLayouts.NativeBlock66* p0) { }
        internal static unsafe void bqsh(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int bqxu(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int bqta(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqxv(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bqtb(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe int bqxq(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqxr(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void brds(void* p0, void* p1) { }
        internal static unsafe global::UGC.UGDrawing* bqic(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqxt(global::UGC.UGMap* p0, global::UGC.UGMapOverlapDisplayOptions* p1) { }
        internal static unsafe int bqxg(global::UGC.UGMap* p0) { return default; }
        internal static unsafe global::UGC.UGRasterStretchOption* bqtl(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqxh(global::UGC.UGMap* p0, byte p1) { }
        // The maps' modified flags, kept per native map as they are set (and set by a change to one of its layers).
        private static readonly global::System.Collections.Generic.HashSet<IntPtr> s_modifiedMaps = new global::System.Collections.Generic.HashSet<IntPtr>();
        internal static unsafe int bqwx(global::UGC.UGMap* p0) { return s_modifiedMaps.Contains((IntPtr)p0) ? 1 : 0; }
        internal static unsafe void bqww(global::UGC.UGMap* p0, byte p1) { if (p1 != 0) { s_modifiedMaps.Add((IntPtr)p0); } else { s_modifiedMaps.Remove((IntPtr)p0); } }
        internal static unsafe int brfi(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe int bqym(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int brfj(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void bqyn(global::UGC.UGMap* p0, byte p1) { }
        // Cut and delete (brff) and copy (brfh) take the selected objects of the map's editable layers; paste (brfg) what was copied: the window's control answers.
        internal static unsafe int brff(global::UGC.UGMapEditorWnd* p0) { return global::SuperMap.UI.MapControl.FromWindow(p0).HasEditableSelection() ? 1 : 0; }
        internal static unsafe double bqxy(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int brfh(global::UGC.UGMapEditorWnd* p0) { return global::SuperMap.UI.MapControl.FromWindow(p0).HasEditableSelection() ? 1 : 0; }
        internal static unsafe void bqxz(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int brfg(global::UGC.UGMapEditorWnd* p0) { return global::SuperMap.UI.MapControl.FromWindow(p0).CanPasteCopied() ? 1 : 0; }
        internal static unsafe double bqxw(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqxx(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int braj(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void brak(global::UGC.UGMap* p0, int p1) { }
        // A map's scale follows its view (a scale above 0 sets it).
        internal static unsafe double bqzl(global::UGC.UGMap* p0) { return global::SuperMap.Mapping.Map.FromNative(p0).ViewScale; }
        internal static unsafe byte bqzm(global::UGC.UGMap* p0, double p1) { if (!(p1 > 0)) { return 0; } global::SuperMap.Mapping.Map.FromNative(p0).ViewScale = p1; return 1; }
        internal static unsafe int brfy(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void brfx(global::UGC.UGMapEditorWnd* p0, byte p1) { }
        internal static unsafe int bqeu(global::UGC.UGDynamicLayerBase* p0) { return default; }
        internal static unsafe void bqzy(global::UGC.UGMap* p0, global::UGC.UGGeoRegion* p1) { }
        // A label table keeps its column count, then its row count, at the head of its block.
        internal static unsafe int bqgi(global::UGC.UGThemeLabelTable* p0) { return *(int*)p0; }
        internal static unsafe int bqgh(global::UGC.UGThemeLabelTable* p0) { return *((int*)p0 + 1); }
        internal static unsafe void* bqgj(global::UGC.UGThemeLabelTable* p0, int p1, int p2) { return default; }
        internal static unsafe global::UGC.UGThemeLabel* bqga(void* p0) { return default; }
        internal static unsafe global::UGC.UGThemeLabel.UGLabelType bqgd(global::UGC.UGThemeLabel* p0) { return default; }
        internal static unsafe void bqdo(global::UGC.UGDynamicLayerBase* p0, byte p1) { }
        internal static unsafe int bqzw(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int bqev(global::UGC.UGDynamicLayerBase* p0) { return default; }
        internal static unsafe void bqqk(global::UGC.UGDrawing* p0, global::UGC.UGGeometry* p1) { }
        internal static unsafe void bqzx(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bqdp(global::UGC.UGDynamicLayerBase* p0, byte p1) { }
        internal static unsafe int bqxb(global::UGC.UGMap* p0) { return default; }
        internal static unsafe double bqew(global::UGC.UGDynamicLayerBase* p0) { return default; }
        internal static unsafe void bqxa(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe int bqye(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqyf(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int bqex(global::UGC.UGDynamicLayerBase* p0) { return default; }
        internal static unsafe void bqey(global::UGC.UGDynamicLayerBase* p0, byte p1) { }
        internal static unsafe void bqwy(global::UGC.UGMap* p0, global::UGC.UGPrjCoordSys* p1) { }
        // Delete (brfe), copy (brfm), cut (brfk) and paste (brfl) in the window: its control does them on its map's layers.
        internal static unsafe int brfe(global::UGC.UGMapEditorWnd* p0, long p1) { return global::SuperMap.UI.MapControl.FromWindow(p0).DeleteSelection() ? 1 : 0; }
        internal static unsafe int brfm(global::UGC.UGMapEditorWnd* p0, long p1) { return global::SuperMap.UI.MapControl.FromWindow(p0).CopySelection() ? 1 : 0; }
        internal static unsafe int brfk(global::UGC.UGMapEditorWnd* p0, long p1) { global::SuperMap.UI.MapControl control = global::SuperMap.UI.MapControl.FromWindow(p0); return control.CopySelection() && control.DeleteSelection() ? 1 : 0; }
        internal static unsafe void bral(global::UGC.UGMap* p0, global::UGC.UGResources* p1, int p2) { }
        internal static unsafe void bran(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe int brfl(global::UGC.UGMapEditorWnd* p0, long p1) { return global::SuperMap.UI.MapControl.FromWindow(p0).PasteCopied() ? 1 : 0; }
        internal static unsafe void bqwl(global::UGC.UGMap* p0) { }
        internal static unsafe int bqzz(global::UGC.UGMap* p0) { return default; }
        // The editor's target is the window's active editable layer: the editor itself stands for it.
        internal static unsafe void* brdu(void* p0) { return p0; }
        // Creating a geometry in the editor: the map control that owns the window adds it to its active editable layer's dataset.
        internal static unsafe int brdr(void* p0, void* p1, global::System.IntPtr p2)
        {
            global::SuperMap.UI.MapControl control = p0 == null ? null : global::SuperMap.UI.MapControl.FromWindow(p0);
            global::SuperMap.Data.Geometry geometry = global::SuperMap.Data.Geometry.FromHandle(p2);
            return control != null && geometry != null && control.AddToEditableLayer(geometry) ? 1 : 0;
        }
        internal static unsafe void braa(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bqty(global::UGC.UGRefTranslaterListener* p0) { }
        internal static unsafe void aots(global::NativeLayouts.NativeLayoutBlock23* p0) { }
        internal static unsafe void bnej(global::OGDC.NativeBlock32Unit92* p0) { }
        internal static unsafe global::UGProfileData** bngn(global::NativeLayouts.ProfileMap* p0, global::OGDC.OgdcUnicodeString* p1) { return default; }
        internal static unsafe void brgb(global::UGC.UGMapEditorWnd* p0, global::UGC.UGLayer* p1, int p2, global::SuperMap.Data.GeometryType p3, int p4, byte p5, byte p6) { }
        internal static unsafe int brai(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void brah(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void brgb(global::UGC.UGMapEditorWnd* p0, global::UGC.UGLayer* p1, int p2, global::SuperMap.Data.GeometryType p3, int p4, byte p5, int p6) { }
        internal static unsafe void brgw(global::UGC.UGMapEditorWnd* p0) { }
        internal static unsafe double bqyd(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bpvx(global::OGDC.OgdcUnicodeString* p0) { }
        internal static unsafe void bqyc(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int brhs(global::OGDC.OgdcUnicodeString* p0) { return default; }
        internal static unsafe double bqyb(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqya(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int bqxi(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void* bqui(int p0, int p1, int p2) { return default; }
        internal static unsafe void brpt(global::UGC.UGThemeGridUnique* p0, void* p1) { }
        internal static unsafe void bqxj(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int brba(global::UGC.UGMap* p0) { return default; }
        // A grid unique theme's native items, kept by its block's address: each an item of no theme that holds its value, colour, visibility and caption.
        private static readonly global::System.Collections.Generic.Dictionary<IntPtr, global::System.Collections.Generic.List<global::SuperMap.Mapping.ThemeGridUniqueItem>> s_gridUniques = new global::System.Collections.Generic.Dictionary<IntPtr, global::System.Collections.Generic.List<global::SuperMap.Mapping.ThemeGridUniqueItem>>();
        internal static unsafe global::System.Collections.Generic.List<global::SuperMap.Mapping.ThemeGridUniqueItem> GridUniques(global::UGC.UGThemeGridUnique* p0)
        {
            if (!s_gridUniques.ContainsKey((IntPtr)p0)) { s_gridUniques[(IntPtr)p0] = new global::System.Collections.Generic.List<global::SuperMap.Mapping.ThemeGridUniqueItem>(); }
            return s_gridUniques[(IntPtr)p0];
        }
        internal static unsafe void brpr(global::UGC.UGThemeGridUnique* p0, int p1, byte p2) { GridUniques(p0)[p1].IsVisible = p2 != 0; }
        internal static unsafe long* bnrc(global::NativeLayouts.ForwardIterator p0, global::NativeLayouts.ForwardIterator p1, long* p2, global::NativeLayouts.LongAllocator* p3, global::NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe int brpq(global::UGC.UGThemeGridUnique* p0, int p1) { return GridUniques(p0)[p1].IsVisible ? 1 : 0; }
        internal static unsafe void brbb(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bnre(long* p0, long* p1, long* p2, long p3, long p4) { }
        internal static unsafe int brbc(global::UGC.UGMap* p0) { return default; }
        internal static unsafe uint brpm(global::UGC.UGThemeGridUnique* p0, int p1) { return global::SuperMap.Data.Convertor.ToUGColor(GridUniques(p0)[p1].Color); }
        internal static unsafe void broz(global::UGC.UGThemeGridRange* p0, int p1) { }
        internal static unsafe void brpl(global::UGC.UGThemeGridUnique* p0, int p1, double p2) { GridUniques(p0)[p1].Unique = p2; }
        internal static unsafe void brox(global::UGC.UGThemeGridRange* p0, int p1, byte p2) { }
        internal static unsafe double brpk(global::UGC.UGThemeGridUnique* p0, int p1) { return GridUniques(p0)[p1].Unique; }
        internal static unsafe void brbd(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int brow(global::UGC.UGThemeGridRange* p0, int p1) { return default; }
        internal static unsafe int brpv(global::UGC.UGThemeGridUnique* p0, double p1) { return GridUniques(p0).FindIndex(item => item.Unique == p1); }
        internal static unsafe double brbg(global::UGC.UGMap* p0) { return default; }
        internal static unsafe uint bros(global::UGC.UGThemeGridRange* p0, int p1) { return default; }
        internal static unsafe void brov(global::UGC.UGThemeGridRange* p0, int p1, double p2) { }
        internal static unsafe double brou(global::UGC.UGThemeGridRange* p0, int p1) { return default; }
        internal static unsafe void brbf(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe int brbh(global::UGC.UGMap* p0) { return default; }
        internal static unsafe long* bnrp(global::NativeLayouts.NativeRecord8Byte91 p0, global::NativeLayouts.NativeRecord8Byte91 p1, long* p2, global::NativeLayouts.LongAllocator* p3, global::NativeLayouts._Nonscalar_ptr_iterator_tag p4) { return default; }
        internal static unsafe int brqc(global::UGC.UGThemeGridUnique* p0) { return GridUniques(p0).Count; }
        internal static unsafe void brbi(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int bqxk(global::UGC.UGMap* p0) { return default; }
        internal static unsafe uint brps(global::UGC.UGThemeGridUnique* p0) { return default; }
        internal static unsafe void bqxl(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void brpt(global::UGC.UGThemeGridUnique* p0, uint p1) { }
        // The map's chart setting: a native block of its own, which keeps its values (Many).
        internal static unsafe global::UGC.UGChartSetting* bqwn(global::UGC.UGMap* p0) { return (global::UGC.UGChartSetting*)NativeObject.New(); }
        internal static unsafe global::UGC.UGTheme.UGClassType brpa(global::UGC.UGThemeGridRange* p0) { return default; }
        internal static unsafe void* bqvh(void* p0) { return default; }
        internal static unsafe void* bqvq(void* p0) { return default; }
        internal static unsafe global::SuperMap.Data.CoordSysTransMethod bqva(void* p0) { return default; }
        internal static unsafe void bquz(void* p0, global::SuperMap.Data.CoordSysTransMethod p1) { }
        internal static unsafe double bqrz(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void bqqt(global::UGC.UGLayer* p0, double p1) { }
        internal static unsafe void bqvb(void* p0, global::UGC.UGGeoTransParams* p1) { }
        internal static unsafe int bqsa(global::UGC.UGLayer* p0) { return default; }
        internal static unsafe void brpb(global::UGC.UGThemeGridRange* p0, double p1) { }
        internal static unsafe int brbj(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqqu(global::UGC.UGLayer* p0, byte p1) { }
        internal static unsafe void brbk(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int bqhh(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int brpu(global::UGC.UGThemeGridUnique* p0, double p1) { return brpv(p0, p1) < 0 ? 0 : 1; }
        internal static unsafe void brpw(global::UGC.UGThemeGridUnique* p0, double p1) { GridUniques(p0).Add(new global::SuperMap.Mapping.ThemeGridUniqueItem(p1, default(global::System.Drawing.Color))); }
        internal static unsafe void bras(global::UGC.UGMap* p0, byte p1) { }
        internal static long akgp;
        internal static unsafe void bntm(global::NativeLayouts.EkoHandle* p0, global::NativeLayouts.EkoHandle* p1) { }
        internal static unsafe int brbo(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bnto(global::NativeLayouts.EkoHandle* p0, global::NativeLayouts.EkoHandle* p1) { }
        internal static unsafe void brbn(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void brpz(global::UGC.UGThemeGridUnique* p0, int p1, double p2) { GridUniques(p0).Insert(p1, new global::SuperMap.Mapping.ThemeGridUniqueItem(p2, default(global::System.Drawing.Color))); }
        internal static unsafe int brbm(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void brqa(global::UGC.UGThemeGridUnique* p0, int p1, int p2) { GridUniques(p0).RemoveRange(p1, p2); }
        internal static unsafe void brbl(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe void bntr(global::NativeLayouts.EkpHandle* p0, global::NativeLayouts.EkpHandle* p1) { }
        internal static unsafe void bntt(global::NativeLayouts.EkpHandle* p0, global::NativeLayouts.EkpHandle* p1) { }
        internal static unsafe int brbt(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void broo(global::UGC.UGThemeGridRange* p0, int p1, double p2) { }
        internal static unsafe void brqb(global::UGC.UGThemeGridUnique* p0) { GridUniques(p0).Clear(); }
        internal static unsafe void bntv(global::NativeLayouts.EkqHandle* p0, global::NativeLayouts.EkqHandle* p1) { }
        internal static unsafe void bntx(global::NativeLayouts.EkqHandle* p0, global::NativeLayouts.EkqHandle* p1) { }
        internal static unsafe void brbu(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe void bntz(global::NativeLayouts.EkrHandle* p0, global::NativeLayouts.EkrHandle* p1) { }
        internal static unsafe void bnub(global::NativeLayouts.EkrHandle* p0, global::NativeLayouts.EkrHandle* p1) { }
        internal static unsafe int brbz(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bnuc(global::NativeLayouts.EksHandle* p0, global::NativeLayouts.EksHandle* p1) { }
        internal static unsafe void brpn(global::UGC.UGThemeGridUnique* p0, int p1, uint p2) { GridUniques(p0)[p1].Color = global::SuperMap.Data.Convertor.ToColor(p2); }
        internal static unsafe void brca(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe global::UGC.UGMap.UGTimeTextPosition brcb(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bron(global::UGC.UGThemeGridRange* p0, int p1, int p2) { }
        internal static unsafe void brcc(global::UGC.UGMap* p0, global::UGC.UGMap.UGTimeTextPosition p1) { }
        internal static unsafe void bnue(global::NativeLayouts.EksHandle* p0, global::NativeLayouts.EksHandle* p1) { }
        internal static unsafe void brol(global::UGC.UGThemeGridRange* p0) { }
        internal static unsafe void bnws(global::NativeLayouts.EktTree* p0, global::NativeLayouts.EktTree* p1) { }
        internal static unsafe int brch(global::UGC.UGMap* p0) { return default; }
        internal static unsafe int brok(global::UGC.UGThemeGridRange* p0) { return default; }
        internal static unsafe void brot(global::UGC.UGThemeGridRange* p0, int p1, uint p2) { }
        internal static unsafe void brci(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bqwv(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe void brbe(global::UGC.UGMap* p0, int p1) { }
        internal static unsafe void brcn(global::UGC.UGMapEditorWnd* p0) { }
        internal static unsafe void bqzq(global::UGC.UGMap* p0, double p1) { }
        internal static unsafe void bqve(void* p0) { }
        internal static int bqtn() { return default; }
        internal static unsafe void* bqtz() { return default; }
        internal static unsafe void bqtm(void* p0, byte p1) { }
        internal static unsafe int bqtv(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqtw(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bnuz(global::NativeLayouts.EkoHandle* p0) { }
        internal static unsafe void bnvj(global::NativeLayouts.EkpHandle* p0) { }
        internal static unsafe int brat(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bnvs(global::NativeLayouts.EkqHandle* p0) { }
        internal static unsafe void bnwb(global::NativeLayouts.EkrHandle* p0) { }
        internal static unsafe void brau(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bnwy(global::UGC.UgcHandle* p0) { }
        internal static unsafe int bqyg(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqyh(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int brav(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void braw(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int bqyy(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bnwk(global::NativeLayouts.EksHandle* p0) { }
        internal static unsafe void bqyx(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe int brcp(global::UGC.UGMapEditorWnd* p0) { return default; }
        internal static unsafe void brco(global::UGC.UGMapEditorWnd* p0, byte p1) { }
        internal static unsafe int bqyw(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqyv(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe global::UGC.UGMap.UGGridType bqyu(global::UGC.UGMap* p0) { return default; }
        internal static unsafe void bqyt(global::UGC.UGMap* p0, global::UGC.UGMap.UGGridType p1) { }
        internal static unsafe global::NativeLayouts.EntryNode* bobh(global::NativeLayouts.EleBuffer* p0, ulong p1, int p2) { return default; }
        internal static unsafe global::NativeLayouts.EmdNode* bobj(global::NativeLayouts.ElhBuffer* p0, ulong p1, int p2) { return default; }
        internal static unsafe global::NativeLayouts.EmiNode* bobl(global::NativeLayouts.ElmBuffer* p0, ulong p1, int p2) { return default; }
        internal static unsafe global::NativeLayouts.EmmNode* bobn(global::NativeLayouts.ElqBuffer* p0, ulong p1, int p2) { return default; }
        internal static unsafe global::NativeLayouts.EmqNode* bobp(global::NativeLayouts.EluBuffer* p0, ulong p1, int p2) { return default; }
        internal static unsafe void bqxn(global::UGC.UGMap* p0, byte p1) { }
        internal static unsafe void bqxp(global::UGC.UGMap* p0, byte p1) { }
        // The image label's size and rotation as the image cells of a label matrix set them; the native stand-in keeps nothing.
        internal static unsafe void SetImageLabelWidth(global::UGC.UGThemeLabel* p0, double p1) { }
        internal static unsafe void SetImageLabelHeight(global::UGC.UGThemeLabel* p0, double p1) { }
        internal static unsafe void SetImageLabelRotation(global::UGC.UGThemeLabel* p0, double p1) { }
}
