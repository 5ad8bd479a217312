// Stand-in for the native engine core's UGC.UGS57EditDatasetGroup (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGS57EditDatasetGroup
    {
    }
}
