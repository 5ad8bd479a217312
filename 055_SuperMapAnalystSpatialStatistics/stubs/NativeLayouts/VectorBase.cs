// Stand-in for the native engine core's NativeLayouts.VectorBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct VectorBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
