// Stand-in for the native engine core's NativeLayouts.SetDetail.SetBase (part 055): plain, no native engine behind it.
namespace NativeLayouts.SetDetail
{
    internal unsafe struct SetBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
