// Stand-in for the native engine core's UGC.S57Fsp (part 044): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct S57Fsp
    {
    }
}
