// Stand-in for the native engine core's NativeLayouts._Exact_args_t (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct _Exact_args_t
    {
    }
}
