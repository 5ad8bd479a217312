// Stand-in for the native engine core's NativeLayouts.BitsetBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct BitsetBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
