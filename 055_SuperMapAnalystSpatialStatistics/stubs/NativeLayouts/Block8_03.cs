// Stand-in for the native engine core's NativeLayouts.Block8_03 (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct Block8_03
    {
    }
}
