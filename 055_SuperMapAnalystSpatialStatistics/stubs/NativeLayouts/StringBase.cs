// Stand-in for the native engine core's NativeLayouts.StringBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct StringBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
