// Stand-in for the native engine core's UGC.UGDatasetVector (part 055): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGDatasetVector
    {
    }
}
