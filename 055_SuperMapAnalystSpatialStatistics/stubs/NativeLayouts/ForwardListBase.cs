// Stand-in for the native engine core's NativeLayouts.ForwardListBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct ForwardListBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
