// Stand-in for the native engine core's NativeLayouts.QueueDetail.QueueAllocator (part 055): plain, no native engine behind it.
namespace NativeLayouts.QueueDetail
{
    internal unsafe struct QueueAllocator
    {
    }
}
