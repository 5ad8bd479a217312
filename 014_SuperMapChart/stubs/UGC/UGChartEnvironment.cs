// Stand-in for the native engine core's UGC.UGChartEnvironment (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGChartEnvironment
    {
    }
}
