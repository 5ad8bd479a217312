// Stand-in for the native engine core's NativeLayouts.NativeBlock24Slot37 (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct NativeBlock24Slot37
    {
    }
}
