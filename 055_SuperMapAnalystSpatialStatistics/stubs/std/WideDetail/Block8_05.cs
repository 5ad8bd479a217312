// Stand-in for the native engine core's std.WideDetail.Block8_05 (part 055): plain, no native engine behind it.
namespace std.WideDetail
{
    internal unsafe struct Block8_05
    {
    }
}
