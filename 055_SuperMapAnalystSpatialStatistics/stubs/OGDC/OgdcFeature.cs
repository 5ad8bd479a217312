// Stand-in for the native engine core's OGDC.OgdcFeature (part 055): plain, no native engine behind it.
namespace OGDC
{
    internal unsafe struct OgdcFeature
    {
        internal struct OgdcFieldDefine
        {
        }
    }
}
