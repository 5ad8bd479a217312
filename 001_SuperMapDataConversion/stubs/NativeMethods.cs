// Stand-in for the native engine core's progress callback registration that DataImport calls: plain, nothing is
// registered because no native import ever reports progress here.
internal static unsafe class NativeMethods
{
    internal static void SetProgressCallBackCSharp(long callBack, void* param) { }
}
