// Stand-in for the native engine core's NativeLayouts.PrimaryDetail.ListBase (part 055): plain, no native engine behind it.
namespace NativeLayouts.PrimaryDetail
{
    internal unsafe struct ListBase
    {
        internal struct _Copy_tag
        {
        }
    }
}
