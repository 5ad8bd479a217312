// Stand-in for the native engine core's UGC.UGLogItem (part 055): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGLogItem
    {
    }
}
