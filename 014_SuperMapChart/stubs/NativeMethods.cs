// Stand-in for the native engine core's .NativeMethods (part 014): the converters' progress callback; no native run ever calls back here.
internal static unsafe class NativeMethods
{
    internal static void SetSteppedCallback(long callback, void* context) { }
}
