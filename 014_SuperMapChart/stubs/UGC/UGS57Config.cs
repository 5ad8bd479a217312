// Stand-in for the native engine core's UGC.UGS57Config (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGS57Config
    {
    }
}
