// Stand-in for the native copy that ImportSettingGIF declared for itself as a P/Invoke into the native conversion
// library (ConversionPro.DLL_NAME), which is not here: it copies the native block stand-in (NativeBlock).
using UGC;

namespace SuperMap.Data.Conversion
{
    public partial class ImportSettingGIF
    {
        private static unsafe void CopyUGGifImportParams(UGGifImportParams* pThisUGImportParams, UGGifImportParams* pThatUGImportParams) { NativeBlock.Copy(pThisUGImportParams, pThatUGImportParams); }
    }
}
