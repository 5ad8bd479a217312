// Stand-in for the native engine core's NativeLayouts.aqd (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct aqd
    {
    }
}
