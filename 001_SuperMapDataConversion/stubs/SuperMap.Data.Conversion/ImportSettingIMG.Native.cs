// Stand-in for the native copy that ImportSettingIMG declared for itself as a P/Invoke into the native conversion
// library (ConversionPro.DLL_NAME), which is not here: it copies the native block stand-in (NativeBlock).
using UGC;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingIMG
    {
        private static unsafe void CopyUGErdasImagineImportParams(UGErdasImagineImportParams* pThisUGImportParams, UGErdasImagineImportParams* pThatUGImportParams) { NativeBlock.Copy(pThisUGImportParams, pThatUGImportParams); }
    }
}
