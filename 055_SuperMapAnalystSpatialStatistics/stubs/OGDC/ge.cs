// Stand-in for the native engine core's OGDC.ge (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct ge
    {
    }
}
