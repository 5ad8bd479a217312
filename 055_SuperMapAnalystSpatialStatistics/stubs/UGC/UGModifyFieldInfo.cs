// Stand-in for the native engine core's UGC.UGModifyFieldInfo (part 055): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGModifyFieldInfo
    {
    }
}
