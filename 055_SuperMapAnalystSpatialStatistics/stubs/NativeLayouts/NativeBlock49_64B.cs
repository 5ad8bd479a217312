// Stand-in for the native engine core's NativeLayouts.NativeBlock49_64B (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct NativeBlock49_64B
    {
    }
}
