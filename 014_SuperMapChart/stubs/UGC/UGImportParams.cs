// Stand-in for the native engine core's UGC.UGImportParams (part 014): the import parameter block, holding the values that are set on it.
namespace UGC
{
    internal unsafe struct UGImportParams
    {
        internal int EncodeType;
        internal bool IsAutoMatch;
        internal bool IsExportUnmatchedPoints;
        internal bool IsUpdateExtension;
        internal bool IsImportUpdates;
    }
}
