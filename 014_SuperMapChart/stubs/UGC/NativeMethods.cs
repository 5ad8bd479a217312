// Stand-in for the native engine core's UGC.NativeMethods (part 014): parameter blocks keep what is set on them; what needs chart data answers empty.
namespace UGC
{
    internal static unsafe class NativeMethods
    {
        internal static UGS57Config* S57Config_GetInstance() { return null; }

        // Dataset extension info: constructed in place, but no dataset is a chart dataset without the engine.
        internal static UGS57DatasetExtInfo* UGS57DatasetExtInfo___Init__(UGS57DatasetExtInfo* p0, UGDataset* p1) { return p0; }
        internal static void UGS57DatasetExtInfo___Dest__(UGS57DatasetExtInfo* p0) { }
        internal static void UGS57DatasetExtInfo_Free(UGS57DatasetExtInfo* p0) { }
        internal static void UGS57DatasetExtInfo_Init(UGS57DatasetExtInfo* p0, UGDataset* p1) { }
        internal static int UGS57DatasetExtInfo_Update(UGS57DatasetExtInfo* p0) { return 0; }
        internal static int UGS57DatasetExtInfo_IsChartDataset(UGS57DatasetExtInfo* p0) { return 0; }
        internal static int UGS57DatasetExtInfo_IsChartDataset(UGDataset* p0) { return 0; }
        internal static UGS57ExtInfo.UGS57DatasetType UGS57DatasetExtInfo_GetS57DatasetType(UGS57DatasetExtInfo* p0) { return UGS57ExtInfo.UGS57DatasetType.NONE; }
        internal static void UGS57DatasetExtInfo_SetS57DatasetType(UGS57DatasetExtInfo* p0, UGS57ExtInfo.UGS57DatasetType p1) { }
        internal static int UGS57DatasetExtInfo_GetFeatureCode(UGS57DatasetExtInfo* p0) { return 0; }
        internal static void UGS57DatasetExtInfo_SetFeatureCode(UGS57DatasetExtInfo* p0, int p1) { }

        // Import parameters: a block of its own, a copy of another, and its codec.
        internal static UGImportParams* UGImportParams_New() { return (UGImportParams*)UGOperator.New((ulong)sizeof(UGImportParams)); }
        internal static void UGImportParams_Delete(UGImportParams* p0) { UGOperator.Delete(p0, (ulong)sizeof(UGImportParams)); }

        internal static void UGImportParams_Assign(UGImportParams* target, UGImportParams* source)
        {
            if (target != null && source != null)
            {
                *target = *source;
            }
        }

        internal static int UGImportParams_GetEncodeType(UGImportParams* p0) { return p0->EncodeType; }
        internal static void UGImportParams_SetEncodeType(UGImportParams* p0, int p1) { p0->EncodeType = p1; }

        // The converter: a block of its own; without the engine no file is read or written, so every run fails.
        internal static UGDataExchange* UGDataExchange_New() { return (UGDataExchange*)UGOperator.New((ulong)sizeof(UGDataExchange)); }
        internal static void UGDataExchange_Delete(UGDataExchange* p0) { UGOperator.Delete(p0, (ulong)sizeof(UGDataExchange)); }
        internal static int UGDataExchange_Import(UGDataExchange* p0, UGImportParams* p1, string sourceFilePath) { return 0; }
        internal static int UGDataExchange_Export(UGDataExchange* p0, string targetFilePath, int datasetCount) { return 0; }

        // Chart validation: constructed in place, it checks nothing without the engine.
        internal static UGChartValidation* UGChartValidation_ConstructorInit(UGChartValidation* p0) { return p0; }
        internal static void UGChartValidation_SetS57EditGroup(UGChartValidation* p0, UGS57EditDatasetGroup* p1) { }
        internal static void UGChartValidation_Free(UGChartValidation* p0) { }
    }
}
