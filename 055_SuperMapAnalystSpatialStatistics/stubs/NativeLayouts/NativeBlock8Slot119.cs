// Stand-in for the native engine core's NativeLayouts.NativeBlock8Slot119 (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct NativeBlock8Slot119
    {
    }
}
