// Stand-in for the native engine core's OGDC.OgdcCodeItem (part 044): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct OgdcCodeItem
    {
    }
}
