// Stand-in for the native engine core's NativeLayouts.Point2DAllocator (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct Point2DAllocator
    {
    }
}
