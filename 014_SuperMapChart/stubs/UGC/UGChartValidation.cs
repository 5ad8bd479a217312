// Stand-in for the native engine core's UGC.UGChartValidation (part 014): plain, no native engine behind it.
namespace UGC
{
    internal unsafe struct UGChartValidation
    {
    }
}
