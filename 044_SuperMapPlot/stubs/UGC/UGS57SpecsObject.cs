// Stand-in for the native engine core's UGC.UGS57SpecsObject (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGS57SpecsObject
    {
    }
}
