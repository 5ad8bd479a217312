// Stand-in for the native engine core's NativeLayouts.forward_iterator_tag (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct forward_iterator_tag
    {
    }
}
