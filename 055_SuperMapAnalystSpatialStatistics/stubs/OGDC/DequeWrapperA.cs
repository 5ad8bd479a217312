// Stand-in for the native engine core's OGDC.DequeWrapperA (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct DequeWrapperA
    {
    }
}
