// Stand-in for the native engine core's UGC.UG_LablelStyle (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UG_LablelStyle
    {
    }
}
