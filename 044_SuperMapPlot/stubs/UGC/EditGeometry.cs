// Stand-in for the native engine core's UGC.EditGeometry (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct EditGeometry
    {
    }
}
