// Stand-in for the native engine core's OGDC.avl (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct avl
    {
    }
}
