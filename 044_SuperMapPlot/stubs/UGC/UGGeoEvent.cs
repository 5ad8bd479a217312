// Stand-in for the native engine core's UGC.UGGeoEvent (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGGeoEvent
    {
    }
}
