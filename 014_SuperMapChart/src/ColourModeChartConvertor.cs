/*
 * Maps chart colour modes in two steps: an integer code becomes a ColourModeChart value, and that
 * value becomes the matching UGS52ColorMode used by the UGC layer. Both methods are plain switches
 * with no shared state. Each falls back to day-bright for anything it does not recognise, so the
 * two can be chained without failing on bad input.
 */
namespace SuperMap.Chart
{
    using SuperMap.Data;
    using UGC;

    /// 
    /// ColourModeChart 枚举 和 UGS52ColorMode 枚举类型的转换。
    /// 
    internal static class ColourModeChartConvertor
    {
        /// <summary>
        /// 从整型值获取海图模式对应的枚举值。
        /// </summary>
        /// <param name="nType">整型值，表示某种海图模式。</param>
        /// <returns>nType对应的海图模式的枚举值。</returns>
        public static ColourModeChart ToColorModeChart(int nType)
        {
            ColourModeChart colorModeChart = ColourModeChart.DayBright;
            switch (nType)
            {
                case 0:
                    colorModeChart = ColourModeChart.DayBright;
                    break;
                case 1:
                    colorModeChart = ColourModeChart.Dusk;
                    break;
                case 2:
                    colorModeChart = ColourModeChart.Night;
                    break;
                // Any code other than 0, 1 or 2, including negatives such as -1, yields DayBright
                // rather than throwing.
                default:
                    colorModeChart = ColourModeChart.DayBright;
                    break;
            }

            return colorModeChart;
        }

        /// <summary>
        /// 从 ColourModeChart 枚举获取相应的 UGC.UGChartColorMode.UGS52ColorMode 类型对应的枚举。
        /// </summary>
        /// <param name="colorMode">海图颜色模式，类型为 ColourModeChart 枚举类型。</param>
        /// <returns>转换后的枚举值，类型为UGC.UGChartColorMode.UGS52ColorMode。</returns>
        public static UGChartColorMode.UGS52ColorMode ToUGColorModeChart(ColourModeChart colorMode)
        {
            UGChartColorMode.UGS52ColorMode ugColorModelChart = UGChartColorMode.UGS52ColorMode.UGS52CM_DayBright;
            switch (colorMode)
            {
                case ColourModeChart.DayBright:
                    ugColorModelChart = UGChartColorMode.UGS52ColorMode.UGS52CM_DayBright;
                    break;
                case ColourModeChart.Dusk:
                    // Dusk and Night map to the UGC members named DayDusk and DayNight, so the
                    // pairing is fixed by these cases and not by matching names.
                    ugColorModelChart = UGChartColorMode.UGS52ColorMode.UGS52CM_DayDusk;
                    break;
                case ColourModeChart.Night:
                    ugColorModelChart = UGChartColorMode.UGS52ColorMode.UGS52CM_DayNight;
                    break;
                // Reached for any ColourModeChart value besides the three listed cases, for
                // example an out-of-range integer cast to the enum, and turns it into DayBright.
                default:
                    ugColorModelChart = UGChartColorMode.UGS52ColorMode.UGS52CM_DayBright;
                    break;
            }

            return ugColorModelChart;
        }
    }
}
