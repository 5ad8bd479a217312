// Stand-in for the native engine core's NativeLayouts.random_access_iterator_tag (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct random_access_iterator_tag
    {
    }
}
