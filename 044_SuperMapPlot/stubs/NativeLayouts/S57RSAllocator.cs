// Stand-in for the native engine core's NativeLayouts.S57RSAllocator (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct S57RSAllocator
    {
    }
}
