// Stand-in for the native engine core's NativeLayouts.DequeBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct DequeBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
