// Stand-in for the native engine core's functions that part 055 calls: plain. Memory is really
// allocated and freed, constructors hand back the block they are given, and every other call gives
// the empty answer.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
        // operator new and delete of the native heap, on the process heap; new memory reads as zeros.
        internal static unsafe void* Allocate(ulong p0)
        {
            void* block = (void*)Marshal.AllocHGlobal((IntPtr)(long)p0);
            for (ulong i = 0; i < p0; i++)
            {
                ((byte*)block)[i] = 0;
            }
            return block;
        }
        internal static unsafe void* AllocateLarge(ulong p0) { return Allocate(p0); }
        internal static unsafe void delete(void* p0, ulong p1) { Marshal.FreeHGlobal((IntPtr)p0); }
        internal static unsafe void delete(void* p0) { Marshal.FreeHGlobal((IntPtr)p0); }
        // The sampling parameter's constructors build it in place; its destructor frees it when the flag asks.
        internal static unsafe UGC.UGSamplingInference.UGSpatialSampleParameter* ConstructSpatialSampleParameter(UGC.UGSamplingInference.UGSpatialSampleParameter* p0) { return p0; }
        internal static unsafe UGC.UGSamplingInference.UGSpatialSampleParameter* InitSpatialSampleParameter(UGC.UGSamplingInference.UGSpatialSampleParameter* p0) { return p0; }
        internal static unsafe void DestroySpatialSampleParameter(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, uint p1)
        {
            if ((p1 & 1) != 0)
            {
                delete(p0);
            }
        }
        internal static long nnc;
        internal static long nnk;
        internal static long npf;
        internal static long npo;
        internal static long npw;
        internal static long nqe;
        internal static long nqm;
        internal static long nqu;
        internal static long ojl;
        internal static long OnwSignalHandler;
        internal static long OqoSignalHandler;
        internal static long OraSignalHandler;
        internal static long PhvSignalHandler;
        internal static unsafe bool UnicodeStringsEqual(OGDC.OgdcUnicodeString* p0, OGDC.OgdcUnicodeString* p1) { return default; }
        internal static unsafe OGDC.ChunkNode* UninitializedCopyChunks(OGDC.ChunkNode* p0, OGDC.ChunkNode* p1, OGDC.ChunkNode* p2, NativeLayouts.ChunkCursorBase* p3) { return default; }
        internal static unsafe OGDC.EntryNode* UninitializedCopyEntries(OGDC.EntryNode* p0, OGDC.EntryNode* p1, OGDC.EntryNode* p2, NativeLayouts.EntryCursorBase* p3) { return default; }
        internal static unsafe OGDC.SpanNode* UninitializedCopySpans(OGDC.SpanNode* p0, OGDC.SpanNode* p1, OGDC.SpanNode* p2, NativeLayouts.SpanCursorBase* p3) { return default; }
        internal static unsafe UGC.UGSamplingInference.UGBShadeSamplingResult* UninitializedCopyShadeResults(UGC.UGSamplingInference.UGBShadeSamplingResult* p0, UGC.UGSamplingInference.UGBShadeSamplingResult* p1, UGC.UGSamplingInference.UGBShadeSamplingResult* p2, NativeLayouts.ShadeCursorBase* p3) { return default; }
        internal static unsafe UGC.UGSamplingInference.UGSamplePosition* UninitializedCopySamples(UGC.UGSamplingInference.UGSamplePosition* p0, UGC.UGSamplingInference.UGSamplePosition* p1, UGC.UGSamplingInference.UGSamplePosition* p2, NativeLayouts.SampleCursorBase* p3) { return default; }
        internal static unsafe UGC.UGStatisticsType* UninitializedCopyStatistics(UGC.UGStatisticsType* p0, UGC.UGStatisticsType* p1, UGC.UGStatisticsType* p2, NativeLayouts.StatsAllocator* p3) { return default; }
        internal static unsafe UGC.UGStatisticsType* UninitializedMoveStatistics(UGC.UGStatisticsType* p0, UGC.UGStatisticsType* p1, UGC.UGStatisticsType* p2, NativeLayouts.StatsAllocator* p3) { return default; }
        internal static unsafe long FindLowerBound(NativeLayouts.TreeMap* p0, OGDC.OgdcUnicodeString* p1) { return default; }
        internal static unsafe void aacf(NativeLayouts.Block24_25* p0) { }
        internal static unsafe void aacr(NativeLayouts.avp* p0) { }
        internal static unsafe void aadc(NativeLayouts.avq* p0) { }
        internal static unsafe void aadn(NativeLayouts.avr* p0) { }
        internal static unsafe void aady(NativeLayouts.Block24_26* p0) { }
        internal static unsafe void aair(OGDC.avs* p0, OGDC.avs* p1, NativeLayouts.avz* p2) { }
        internal static unsafe void aait(OGDC.ge* p0, OGDC.ge* p1, NativeLayouts.awc* p2) { }
        internal static unsafe void aaiv(OGDC.gd* p0, OGDC.gd* p1, NativeLayouts.awf* p2) { }
        internal static unsafe void aaiw(UGC.UGSamplingInference.UGSamplePosition* p0, UGC.UGSamplingInference.UGSamplePosition* p1, NativeLayouts.awi* p2) { }
        internal static unsafe void aajh(NativeLayouts.Block24_25* p0, UGC.UGSamplingInference.UGBShadeSamplingResult* p1, UGC.UGSamplingInference.UGBShadeSamplingResult* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void abmk(UGC.UGMaybeItem* p0, UGC.UGMaybeItem* p1) { }
        internal static unsafe void abmv(UGC.UGNetCDFDim* p0, UGC.UGNetCDFDim* p1) { }
        internal static unsafe void abmy(OGDC.OgdcFeature.OgdcFieldDefine* p0, OGDC.OgdcFeature.OgdcFieldDefine* p1) { }
        internal static unsafe void abni(OGDC.OgdcRect2D* p0, OGDC.OgdcRect2D* p1) { }
        internal static unsafe void abns(OGDC.OgdcUnicodeString* p0, OGDC.OgdcUnicodeString* p1) { }
        internal static unsafe void abny(OGDC.OgdcFieldInfo* p0, OGDC.OgdcFieldInfo* p1) { }
        internal static unsafe void abpe(OGDC.OgdcPoint2D* p0) { }
        internal static unsafe void AssignChunkRange(NativeLayouts.ChunkRange* p0, OGDC.ChunkNode* p1, OGDC.ChunkNode* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void AssignEntryRange(NativeLayouts.EntryRange* p0, OGDC.EntryNode* p1, OGDC.EntryNode* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void AssignSampleRange(NativeLayouts.Block24_26* p0, UGC.UGSamplingInference.UGSamplePosition* p1, UGC.UGSamplingInference.UGSamplePosition* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void AssignSpanRange(NativeLayouts.SpanRange* p0, OGDC.SpanNode* p1, OGDC.SpanNode* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void AssignStatisticsRange(NativeLayouts.Block24_38* p0, UGC.UGStatisticsType* p1, UGC.UGStatisticsType* p2, NativeLayouts.forward_iterator_tag p3) { }
        internal static unsafe void CopyConstructSample(UGC.UGSamplingInference.UGSamplePosition* p0, UGC.UGSamplingInference.UGSamplePosition* p1) { }
        internal static unsafe void CopyConstructShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult* p0, UGC.UGSamplingInference.UGBShadeSamplingResult* p1) { }
        internal static unsafe void DestroyStatsVectorCore(NativeLayouts.Block24_38* p0) { }
        internal static unsafe void DestructChunk(NativeLayouts.Block24_37* p0) { }
        internal static unsafe void DestructEntry(NativeLayouts.Block24_26* p0) { }
        internal static unsafe void DestructShadeResult(UGC.UGSamplingInference.UGBShadeSamplingResult* p0, uint p1) { }
        internal static unsafe void DestructSpan(NativeLayouts.Block24_40* p0) { }
        internal static unsafe void EmplaceStatistic(NativeLayouts.Block24_38* p0, UGC.UGStatisticsType* p1) { }
        internal static unsafe void FindKeyNode(NativeLayouts.TreeKeyStore* p0, NativeLayouts.TreeNodeRef2* p1, OGDC.OgdcUnicodeString* p2) { }
        internal static unsafe void ResetTreeHeadBase(NativeLayouts.NativeBlock76_8B* p0) { }
        internal static unsafe void rqf(NativeLayouts.IteratorHandle* p0, OGDC.OgdcUnicodeString* p1) { }
        internal static unsafe void rra(NativeLayouts.IteratorHolder* p0) { }
        internal static unsafe void SetAbsoluteError(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetCoefficientOfVariation(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetCostUnknown(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, bool p1) { }
        internal static unsafe void SetExpectedVariance(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetInferenceParam(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, UGC.UGSamplingInference.UGSpatialSampleParameter* p1) { }
        internal static unsafe void SetInitialCost(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetInitialIteratedSize(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, int p1) { }
        internal static unsafe void SetLayeredCostFieldName(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, string p1) { }
        internal static unsafe void SetLayeredProportionFieldName(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, string p1) { }
        internal static unsafe void SetLayeredVarianceFieldName(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, string p1) { }
        internal static unsafe void SetPopulationVariance(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetPresamplingProportion(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetPresamplingSize(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, int p1) { }
        internal static unsafe void SetPresamplingVariance(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetProportion(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetRelativeError(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetSampleFunctionType(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, SuperMap.Analyst.SpatialStatistics.SamplingFunctionType p1) { }
        internal static unsafe void SetSignificanceLevel(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void SetTotalCost(UGC.UGSamplingInference.UGSpatialSampleParameter* p0, double p1) { }
        internal static unsafe void signal(int p0, long p1) { }
        internal static unsafe void sqs(NativeLayouts.PrimaryDetail.ListBase* p0) { }
        internal static unsafe void srg(NativeLayouts.MapBase* p0) { }
        internal static unsafe void srt(NativeLayouts.SetDetail.SetBase* p0) { }
        internal static unsafe void ssr(NativeLayouts.DequeBase* p0) { }
        internal static unsafe void stf(NativeLayouts.StringBase* p0) { }
        internal static unsafe void suz(NativeLayouts.BitsetBase* p0) { }
        internal static unsafe void tfg(NativeLayouts.ForwardListBase* p0) { }
        internal static unsafe void tft(NativeLayouts.VectorBase* p0) { }
        internal static unsafe void tgg(NativeLayouts.SortedBase* p0) { }
        internal static unsafe void TidyDequeG(NativeLayouts.DequeNodeG* p0) { }
        internal static unsafe void TidyDequeH(NativeLayouts.DequeNodeH* p0) { }
        internal static unsafe void TidyDequeI(NativeLayouts.DequeNodeI* p0) { }
        internal static unsafe void TidyDequeJ(NativeLayouts.Block24_06* p0) { }
        internal static unsafe void vkd(NativeLayouts.PrimaryDetail.ListBase* p0, NativeLayouts.PrimaryDetail.ListBase* p1, NativeLayouts.PrimaryDetail.ListBase._Copy_tag p2) { }
        internal static unsafe void vkj(NativeLayouts.MapBase* p0, NativeLayouts.MapBase* p1, NativeLayouts.MapBase._Copy_tag p2) { }
        internal static unsafe void vkp(NativeLayouts.SetDetail.SetBase* p0, NativeLayouts.SetDetail.SetBase* p1, NativeLayouts.SetDetail.SetBase._Copy_tag p2) { }
        internal static unsafe void vkx(NativeLayouts.DequeBase* p0, NativeLayouts.DequeBase* p1, NativeLayouts.DequeBase._Copy_tag p2) { }
        internal static unsafe void vld(NativeLayouts.StringBase* p0, NativeLayouts.StringBase* p1, NativeLayouts.StringBase._Copy_tag p2) { }
        internal static unsafe void vlp(NativeLayouts.BitsetBase* p0, NativeLayouts.BitsetBase* p1, NativeLayouts.BitsetBase._Copy_tag p2) { }
        internal static unsafe void voa(NativeLayouts.ForwardListBase* p0, NativeLayouts.ForwardListBase* p1, NativeLayouts.ForwardListBase._Copy_tag p2) { }
        internal static unsafe void vog(NativeLayouts.VectorBase* p0, NativeLayouts.VectorBase* p1, NativeLayouts.VectorBase._Copy_tag p2) { }
        internal static unsafe void vom(NativeLayouts.SortedBase* p0, NativeLayouts.SortedBase* p1, NativeLayouts.SortedBase._Copy_tag p2) { }
        internal static unsafe void vuj(NativeLayouts.BytePtrBase* p0, long p1) { }
        internal static unsafe void vup(NativeLayouts.NodeStorageAllocator* p0, long p1) { }
        internal static unsafe void vuv(NativeLayouts.QueueDetail.QueueAllocator* p0, long p1) { }
        internal static unsafe void vvd(NativeLayouts.HeapAllocator* p0, long p1) { }
        internal static unsafe void vvj(NativeLayouts.PriorityAllocator* p0, long p1) { }
        internal static unsafe void vvs(NativeLayouts.NodeAllocator* p0, long p1) { }
        internal static unsafe void vxp(NativeLayouts.AabAllocator* p0, long p1) { }
        internal static unsafe void vxv(NativeLayouts.AaeAllocator* p0, long p1) { }
        internal static unsafe void vyb(NativeLayouts.AahAllocator* p0, long p1) { }
        internal static unsafe void zwa(UGC.UGLogItem* p0, UGC.UGLogItem* p1) { }
        internal static unsafe void zwb(UGC.UGTimeCondition* p0, UGC.UGTimeCondition* p1) { }
        internal static unsafe void zwm(UGC.UGErrorObj.ErrorInfo* p0, UGC.UGErrorObj.ErrorInfo* p1) { }
        internal static unsafe void zym(OGDC.OgdcPoint2D* p0, OGDC.OgdcPoint2D* p1, OGDC.OgdcPoint2D* p2, NativeLayouts.zv* p3) { }
        internal static unsafe void* @new(ulong p0) { return default; }
        internal static unsafe void* xgk(ulong p0) { return default; }
}
