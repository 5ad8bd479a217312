// Stand-in for the native engine core's NativeLayouts.GenericAllocator (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct GenericAllocator
    {
    }
}
