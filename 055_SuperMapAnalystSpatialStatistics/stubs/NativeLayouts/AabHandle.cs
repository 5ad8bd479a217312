// Stand-in for the native engine core's NativeLayouts.AabHandle (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct AabHandle
    {
    }
}
