// Stand-in for the native engine core's NativeLayouts.piecewise_construct_t (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct piecewise_construct_t
    {
    }
}
