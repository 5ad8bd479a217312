// Stand-in for the native copy that ImportSettingGRD declared for itself as a P/Invoke into the native conversion
// library (ConversionPro.DLL_NAME), which is not here: it copies the native block stand-in (NativeBlock).
using UGC;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingGRD
    {
        private static unsafe void CopyUGGridImportParams(UGGridImportParams* pThisUGImportParams, UGGridImportParams* pThatUGImportParams) { NativeBlock.Copy(pThisUGImportParams, pThatUGImportParams); }
    }
}
