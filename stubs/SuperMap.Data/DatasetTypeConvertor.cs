// Stand-in for the engine's SuperMap.Data.DatasetTypeConvertor: DatasetType to the native dataset type number, which here is the enum's own value.
namespace SuperMap.Data
{
    internal static class DatasetTypeConvertor
    {
        internal static int ToUGDatasetType(DatasetType type, bool isTransfer)
        {
            return (int)type;
        }

        internal static DatasetType ToDatasetType(int type)
        {
            return (DatasetType)type;
        }
    }
}
