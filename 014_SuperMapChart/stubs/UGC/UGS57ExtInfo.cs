// Stand-in for the native engine core's UGC.UGS57ExtInfo (part 014): the S-57 dataset kinds.
namespace UGC
{
    internal unsafe struct UGS57ExtInfo
    {
        internal enum UGS57DatasetType
        {
            NONE = 0,
            S57FEATURE = 1,
            S57DSID = 2,
            S57VI = 3,
            S57VC = 4,
            S57VE = 5,
            S57FVE = 6,
            S57FVP = 7,
            S57RS = 8
        }
    }
}
