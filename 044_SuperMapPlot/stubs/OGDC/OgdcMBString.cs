// Stand-in for the native engine core's OGDC.OgdcMBString (part 044): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct OgdcMBString
    {
    }
}
