// Stand-in for the native engine core's UGC.UGDatasetGroup (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGDatasetGroup
    {
    }
}
