/*
 * Carries a neighbourhood statistics request: source dataset, statistic mode, neighbourhood shape,
 * no-value handling, result name and overwrite flag. It converts all of these both ways with the
 * Utility NeighbourStatisticsParam. The statistic mode travels as a plain integer here and is cast
 * back to StatisticMode on the way in. The neighbourhood is handed to NeighborhoodParam for its
 * own conversion.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的邻域分析统计模块的输入参数类。
    /// </summary>
    public sealed class NeighbourStatisticsParam
    {
		/// <summary>
		/// 需要进行邻域分析统计的数据集。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 邻域统计的方式，即输入栅格中每个像元的统计量包括最大值，最小值，极差，平均数，标准偏差，总和，多样性，多数和少数。
		/// </summary>
        public int statisticMode;
		
		/// <summary>
		/// 用于进行邻域统计的邻域，即邻域的类型，包括圆，矩形，环和扇形等。
		/// </summary>
        public NeighborhoodParam neighbourhood;
		/// <summary>
		/// 是否忽略源数据集中的无值数据。如果为 False，则在输出结果数据集中无值数据参与栅格邻域统计计算过程，否则输出结果中的无值数据不参与栅格邻域统计计算过程，但保持不变。
		/// </summary>
        public bool ignoreNoValue;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则进行在覆盖同名结果数据集的前提下进行栅格邻域统计计算，否则不覆盖栅格邻域统计计算，直接返回同名的结果数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static NeighbourStatisticsParam ConvertFrom(SuperMap.IS.Utility.NeighbourStatisticsParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            NeighbourStatisticsParam objectJ = new NeighbourStatisticsParam();
            objectJ.dataset = objectR.Dataset;
            // Casting the enum to int keeps its underlying value, so ConvertTo recovers the same
            // member on a round trip.
            objectJ.statisticMode = (int)objectR.StatisticMode;
            objectJ.neighbourhood = NeighborhoodParam.ConvertFrom(objectR.Neighbourhood);
            objectJ.ignoreNoValue = objectR.IgnoreNoValue;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.NeighbourStatisticsParam ConvertTo(NeighbourStatisticsParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.NeighbourStatisticsParam objectR = new SuperMap.IS.Utility.NeighbourStatisticsParam();
            objectR.Dataset = objectJ.dataset;
            // The cast back to StatisticMode does no range check. An integer that matches no
            // member still becomes a StatisticMode holding that number.
            objectR.StatisticMode = ( SuperMap.IS.Utility.StatisticMode)objectJ.statisticMode;
            // What a null neighbourhood becomes is decided by NeighborhoodParam.ConvertTo, not
            // here.
            objectR.Neighbourhood = NeighborhoodParam.ConvertTo(objectJ.neighbourhood);
            objectR.IgnoreNoValue = objectJ.ignoreNoValue;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
