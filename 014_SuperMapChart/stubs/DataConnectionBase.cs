// Stand-in for the native engine core's .DataConnectionBase (part 014): plain, each gives the empty or failed answer.
internal static unsafe class DataConnectionBase
{
    internal static UGC.UGChartDatasetGroup.ChartDatasetGroupType ugcChartDatasetGroupType(UGC.UGDatasetGroup* p0) { return UGC.UGChartDatasetGroup.ChartDatasetGroupType.UGCDSNone; }
    internal static UGC.UGS57CellInfo* getS57EditCellInfo(UGC.UGS57EditDatasetGroup* p0) { return null; }
    internal static void setS57EditCellInfo(UGC.UGS57EditDatasetGroup* p0, UGC.UGS57CellInfo* p1) { }
    internal static int ugcGetS57EditDatasetGroupFIDS(UGC.UGS57EditDatasetGroup* p0) { return 0; }
    // 0 is the failure answer: no feature record ID is made without the engine.
    internal static uint ugcCreateNewFeatureRecordID(UGC.UGS57EditDatasetGroup* p0) { return 0; }
    internal static void setSteppedEventCallBack(void* callback, void* context) { }
    internal static void* ugcGetDataSourceConnectionInfo(UGC.UGDataSource* p0) { return null; }
    // 0: no engine type is known.
    internal static int ugcGetEngineType(void* p0) { return 0; }
    internal static void setS57DatasetGroupPrjCoordSys(UGC.UGS57DatasetGroup* p0, UGC.UGPrjCoordSys* p1) { }
    internal static void setS57DatasetGroupPrjCoordSysToDataConnection(UGC.UGS57DatasetGroup* p0) { }
}
