// Stand-in for SuperMap.Data.Conversion.ImportSettingMIF of part 001, which does not build yet: internal to the core
// until part 001 joins the build. Without the native engine no source file is read, so no coordinate system is found.
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    internal class ImportSettingMIF
    {
        internal ImportSettingMIF(string sourceFilePath, Datasource targetDatasource)
        {
        }

        internal PrjCoordSys GetSourcePrjCoordSys()
        {
            return null;
        }
    }
}
