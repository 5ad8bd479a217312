// Stand-in for the native engine core's NativeLayouts.Block24_25 (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct Block24_25
    {
    }
}
