/*
 * Carries a field statistics query (a layer name, the numeric field, a where clause and a
 * statistic mode) and copies it both ways with the Utility StatisticsQueryParam. The where clause
 * is passed on as text without any parsing. The mode is an integer here, cast to and from
 * StatisticMode.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 基于字段的数据分区统计的查询条件封装类。
    /// </summary>
    public sealed class StatisticsQueryParam
    {
		/// <summary>
		/// 用于统计的数据集名。
		/// </summary>
        public string layerName;
		/// <summary>
		/// 数值字段，即参加统计运算的字段名。
		/// </summary>
        public string fieldName;
		/// <summary>
		/// 查询条件。
		/// </summary>
        public string whereClause;
		/// <summary>
		/// 选取要统计的特定数据集类型。
		/// </summary>
        public int statisticMode;
        public static StatisticsQueryParam ConvertFrom(SuperMap.IS.Utility.StatisticsQueryParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            StatisticsQueryParam objectJ = new StatisticsQueryParam();
            objectJ.layerName = objectR.LayerName;
            objectJ.fieldName = objectR.FieldName;
            objectJ.whereClause = objectR.WhereClause;
            // Storing the enum's underlying number lets ConvertTo recover the same StatisticMode
            // member.
            objectJ.statisticMode = (int)objectR.StatisticMode;
            return objectJ;
        }

        public static SuperMap.IS.Utility.StatisticsQueryParam ConvertTo(StatisticsQueryParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.StatisticsQueryParam objectR = new SuperMap.IS.Utility.StatisticsQueryParam();
            objectR.LayerName = objectJ.layerName;
            objectR.FieldName = objectJ.fieldName;
            objectR.WhereClause = objectJ.whereClause;
            // An integer with no matching member is still cast and handed on unchanged, since the
            // cast performs no range check.
            objectR.StatisticMode = (SuperMap.IS.Utility.StatisticMode)objectJ.statisticMode;
            return objectR;
        }
    }
}
