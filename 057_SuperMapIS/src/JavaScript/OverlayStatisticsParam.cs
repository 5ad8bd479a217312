/*
 * Carries a zonal statistics request and copies its eight values between this public-field form
 * and the Utility OverlayStatisticsParam. These are a zone dataset with the field that splits it
 * into zones, a value raster, the statistic mode, no-value handling, a result name, a table
 * dataset name and an overwrite flag. The statistic mode is an integer here and a StatisticMode on
 * the Utility side, converted by cast in each direction.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对矢量面和栅格数据集的分区统计模块的输入参数类。
    /// </summary>
    public sealed class OverlayStatisticsParam
    {
		/// <summary>
		/// 用于分区统计的面数据集。
		/// </summary>
        public string zoneDataset;
		/// <summary>
		/// 用于分区统计的面数据集中的字段名，该字段中的 Field 值用于获取面数据集中的每一个分区。
		/// </summary>
        public string fieldName;
		/// <summary>
		/// 用于统计时参与计算的栅格数据集。
		/// </summary>
        public string valueDataset;
		/// <summary>
		/// 邻域统计的方式，即输入栅格中每个像元的统计量包括最大值，最小值，极差，平均数，标准偏差，总和，多样性，多数和少数。
		/// </summary>
        public int statisticMode;
		/// <summary>
		/// 是否忽略源数据集中的无值数据。如果为 False，则在输出结果数据集中无值数据参与栅格邻域统计计算过程，否则输出结果中的无值数据不参与栅格邻域统计计算过程，但保持不变。
		/// </summary>
        public bool ignoreNoValue;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 拆分结果子数据集名。
		/// </summary>
        public string tableDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则在覆盖同名结果数据集的前提下进行分区统计计算，否则仅返回同名的结果数据集，不覆盖分区统计计算。
		/// </summary>
        public bool overwriteIfExists;
        public static OverlayStatisticsParam ConvertFrom(SuperMap.IS.Utility.OverlayStatisticsParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            OverlayStatisticsParam objectJ = new OverlayStatisticsParam();
            objectJ.zoneDataset = objectR.ZoneDataset;
            objectJ.fieldName = objectR.FieldName;
            objectJ.valueDataset = objectR.ValueDataset;
            // The int cast preserves the enum's underlying value, so a mode read from the Utility
            // side and sent back through ConvertTo is unchanged.
            objectJ.statisticMode = (int)objectR.StatisticMode;
            objectJ.ignoreNoValue = objectR.IgnoreNoValue;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.tableDataset = objectR.TableDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.OverlayStatisticsParam ConvertTo(OverlayStatisticsParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.OverlayStatisticsParam objectR = new SuperMap.IS.Utility.OverlayStatisticsParam();
            objectR.ZoneDataset = objectJ.zoneDataset;
            objectR.FieldName = objectJ.fieldName;
            objectR.ValueDataset = objectJ.valueDataset;
            // No range check is made. An integer the enum does not define is cast as it stands and
            // reaches the Utility object as an unnamed StatisticMode value.
            objectR.StatisticMode = ( SuperMap.IS.Utility.StatisticMode)objectJ.statisticMode;
            objectR.IgnoreNoValue = objectJ.ignoreNoValue;
            objectR.ResultDataset = objectJ.resultDataset;
            // tableDataset is copied alongside resultDataset with no link between them, so each
            // name has to be set separately.
            objectR.TableDataset = objectJ.tableDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
