// Stand-in for the native engine core's NativeLayouts.NativeBlock8_23 (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct NativeBlock8_23
    {
    }
}
