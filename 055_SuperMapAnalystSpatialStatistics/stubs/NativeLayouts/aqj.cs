// Stand-in for the native engine core's NativeLayouts.aqj (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct aqj
    {
    }
}
