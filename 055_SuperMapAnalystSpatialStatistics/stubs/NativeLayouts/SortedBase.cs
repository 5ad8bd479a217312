// Stand-in for the native engine core's NativeLayouts.SortedBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct SortedBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
