// Stand-in for the native engine core's UGC.UGDatasetGroupItem (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGDatasetGroupItem
    {
    }
}
