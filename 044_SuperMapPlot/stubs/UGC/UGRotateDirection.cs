// Stand-in for the native engine core's UGC.UGRotateDirection (part 044): the native enum, whose numbers the managed enum converts.
namespace UGC
{
    internal enum UGRotateDirection
    {
    }
}
