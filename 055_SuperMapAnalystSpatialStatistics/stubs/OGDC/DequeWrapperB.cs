// Stand-in for the native engine core's OGDC.DequeWrapperB (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct DequeWrapperB
    {
    }
}
