// Stand-in for the native engine core's OGDC.OgdcRect2D (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct OgdcRect2D
    {
    }
}
