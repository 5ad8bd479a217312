// Stand-in for the native engine core's NativeLayouts.TreeNode (part 055): plain, no native engine behind it.
namespace NativeLayouts
{
    internal unsafe struct TreeNode
    {
    }
}
