// Stand-in for the native engine core's UGC.UGDatasetGroup (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGDatasetGroup
    {
    }
}
