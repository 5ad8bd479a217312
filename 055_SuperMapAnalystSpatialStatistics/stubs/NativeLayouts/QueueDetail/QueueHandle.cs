// Stand-in for the native engine core's NativeLayouts.QueueDetail.QueueHandle (part 055): plain, no native engine behind it.
namespace NativeLayouts.QueueDetail
{
    internal unsafe struct QueueHandle
    {
    }
}
