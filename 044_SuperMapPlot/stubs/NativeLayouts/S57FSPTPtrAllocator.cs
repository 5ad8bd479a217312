// Stand-in for the native engine core's NativeLayouts.S57FSPTPtrAllocator (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct S57FSPTPtrAllocator
    {
    }
}
