// Stand-in for the GIS engine's SuperMap.Data.Processing.StorageType: how a built cache stores its tiles.
namespace SuperMap.Data.Processing
{
    public enum StorageType
    {
        Original,
        Compact,
        XML,
        Single,
        File,
        PureFiles,
        MixedFiles,
        MONGODB,
        SCISDB,
        Map,
        KReg
    }
}
