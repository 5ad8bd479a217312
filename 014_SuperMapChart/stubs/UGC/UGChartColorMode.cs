// Stand-in for the native engine core's UGC.UGChartColorMode (part 014): the S-52 colour modes.
namespace UGC
{
    internal unsafe struct UGChartColorMode
    {
        internal enum UGS52ColorMode
        {
            UGS52CM_DayBright = 0,
            UGS52CM_DayDusk = 1,
            UGS52CM_DayNight = 2
        }
    }
}
