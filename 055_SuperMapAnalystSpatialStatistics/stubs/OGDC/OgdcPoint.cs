// Stand-in for the native engine core's OGDC.OgdcPoint (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct OgdcPoint
    {
    }
}
