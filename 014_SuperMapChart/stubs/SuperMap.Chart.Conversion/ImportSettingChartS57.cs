// Stand-in for the native half of SuperMap.Chart.Conversion.ImportSettingChartS57 (part 014): the S-57 flags read and written on the import parameter block.
namespace SuperMap.Chart.Conversion
{
    public partial class ImportSettingChartS57
    {
        private unsafe void SetIsAutoMatch(UGC.UGImportParams* target, UGC.UGImportParams* source) { target->IsAutoMatch = source->IsAutoMatch; }
        private unsafe void SetIsExportUnmatchedPoints(UGC.UGImportParams* target, UGC.UGImportParams* source) { target->IsExportUnmatchedPoints = source->IsExportUnmatchedPoints; }
        private unsafe void SetIsUpdateExtension(UGC.UGImportParams* target, UGC.UGImportParams* source) { target->IsUpdateExtension = source->IsUpdateExtension; }
        private unsafe bool GetIsImportUpdates(UGC.UGImportParams* pImportParams) { return pImportParams->IsImportUpdates; }
        private unsafe void SetIsImportUpdates(UGC.UGImportParams* pImportParams, bool value) { pImportParams->IsImportUpdates = value; }
    }
}
