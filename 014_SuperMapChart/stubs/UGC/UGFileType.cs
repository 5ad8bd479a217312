// Stand-in for the native engine core's UGC.UGFileType (part 014): the file types the chart converters name, each under both of its names.
namespace UGC
{
    internal unsafe struct UGFileType
    {
        internal enum EmType
        {
            NONE = 0,
            UFDNONE = 0,
            S57 = 40,
            UFDS57 = 40
        }
    }
}
