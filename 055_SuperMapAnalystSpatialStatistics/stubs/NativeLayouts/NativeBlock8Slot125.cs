// Stand-in for the native engine core's NativeLayouts.NativeBlock8Slot125 (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct NativeBlock8Slot125
    {
    }
}
