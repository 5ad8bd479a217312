// Stand-in for the native engine core's NativeLayouts.ThemeAllocator (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct ThemeAllocator
    {
    }
}
