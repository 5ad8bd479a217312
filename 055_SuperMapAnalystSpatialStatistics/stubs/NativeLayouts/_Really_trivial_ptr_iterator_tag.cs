// Stand-in for the native engine core's NativeLayouts._Really_trivial_ptr_iterator_tag (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct _Really_trivial_ptr_iterator_tag
    {
    }
}
