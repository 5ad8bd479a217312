// Stand-in for the native engine core's functions that part 014 calls: blocks are allocated and constructed in place,
// the cell information keeps what is set on it, and what needs chart data gives the empty or failed answer.
using UGC;
using OGDC;

internal static unsafe class Module1
{
    // The native allocator.
    internal static void* @new(ulong size) { return UGOperator.New(size); }
    internal static void delete(void* block, ulong size) { UGOperator.Delete(block, size); }

    // OgdcMBString copy and destroy: the stand-in string holds nothing.
    internal static void aia(OgdcMBString* source, OgdcMBString* destination) { }
    internal static void ahy(OgdcMBString* target) { }

    // Chart environment: constructed and destroyed in place.
    internal static UGChartEnvironment* bjl(UGChartEnvironment* p0) { return p0; }
    internal static void bjm(UGChartEnvironment* p0) { }

    // S-57 datasource information.
    internal static UGS57DatasourceInfo* bjf(UGS57DatasourceInfo* p0, UGDataSource* p1) { return p0; }
    internal static void bjg(UGS57DatasourceInfo* p0) { }

    // S-57 dataset group extension: bound to its group, but no group is a chart group without the engine.
    internal static UGS57DatasetGroupExt* bqa(UGS57DatasetGroupExt* p0, UGDatasetGroup* p1) { return p0; }
    internal static void bqb(UGS57DatasetGroupExt* p0) { }
    internal static void bqc(UGS57DatasetGroupExt* p0, UGDatasetGroup* p1) { }
    internal static void bqd(UGS57DatasetGroupExt* p0) { }
    internal static int bqe(UGS57DatasetGroupExt* p0) { return 0; }
    internal static int bqf(UGS57DatasetGroupExt* p0) { return 0; }
    internal static long bqi(UGS57DatasetGroupExt* p0) { return 0; }
    internal static void bqj(UGS57DatasetGroupExt* p0, long p1) { }
    internal static void brc(UGS57DatasetGroupExt* p0, UGPrjCoordSys* p1) { }
    internal static void bre(UGS57DatasetGroupExt* p0, int code, int datasetType) { }
    internal static UGDataset* brd(UGS57DatasetGroupExt* p0, int code, int datasetType) { return null; }
    internal static UGDataset* brf(UGS57DatasetGroupExt* p0) { return null; }

    // S-57 cell information.
    internal static UGS57CellInfo* bny(UGS57CellInfo* p0) { return p0; }
    internal static void bnz(UGS57CellInfo* p0) { }
    internal static UGS57CellInfo.EmIntendedUsage boa(UGS57CellInfo* p0) { return p0->IntendedUsage; }
    internal static void bob(UGS57CellInfo* p0, UGS57CellInfo.EmIntendedUsage p1) { p0->IntendedUsage = p1; }
    internal static int bom(UGS57CellInfo* p0) { return p0->AgencyCode; }
    // The cell name is a native string, which the stand-in block does not hold.
    internal static string bon(UGS57CellInfo* p0) { return string.Empty; }
    internal static UGS57CellInfo.EmLexicalLevel boq(UGS57CellInfo* p0) { return p0->ATTFLexicalLevel; }
    internal static void bor(UGS57CellInfo* p0, UGS57CellInfo.EmLexicalLevel p1) { p0->ATTFLexicalLevel = p1; }
    internal static UGS57CellInfo.EmLexicalLevel bos(UGS57CellInfo* p0) { return p0->NATFLexicalLevel; }
    internal static void bot(UGS57CellInfo* p0, UGS57CellInfo.EmLexicalLevel p1) { p0->NATFLexicalLevel = p1; }
    internal static int bou(UGS57CellInfo* p0) { return p0->VerticalDatum; }
    internal static int bow(UGS57CellInfo* p0) { return p0->SoundingDatum; }
    internal static long boy(UGS57CellInfo* p0) { return p0->CompilationScale; }
    internal static void boz(UGS57CellInfo* p0, long p1) { p0->CompilationScale = p1; }
    internal static long bpa(UGS57CellInfo* p0) { return p0->CoordinateFactor; }
    internal static void bpb(UGS57CellInfo* p0, long p1) { p0->CoordinateFactor = p1; }
}
