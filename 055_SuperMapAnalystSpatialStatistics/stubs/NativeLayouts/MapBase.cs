// Stand-in for the native engine core's NativeLayouts.MapBase (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct MapBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
