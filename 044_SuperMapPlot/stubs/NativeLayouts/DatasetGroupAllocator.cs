// Stand-in for the native engine core's NativeLayouts.DatasetGroupAllocator (part 044): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct DatasetGroupAllocator
    {
    }
}
