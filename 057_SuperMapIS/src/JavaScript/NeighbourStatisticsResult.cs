/*
 * Copies a neighbourhood statistics outcome (success flag, result dataset name and message) from
 * the Utility NeighbourStatisticsResult into this public-field class.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的邻域分析统计模块的输出结果。
    /// </summary>
    public sealed class NeighbourStatisticsResult
    {
		/// <summary>
		/// 邻域统计分析是否成功，为 True 则表示成功，否则表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 按进行邻域统计分析方式进行统计计算之后得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果进行邻域统计分析失败，该函数会返回一个MESSAGE信息，表明失败的原因。
		/// </summary>
        public string message;
        public static NeighbourStatisticsResult ConvertFrom(SuperMap.IS.Utility.NeighbourStatisticsResult objectR)
        {
            // A null Utility result maps to null, so callers must check before reading succeed.
            if (objectR == null)
            {
                return null;
            }
            NeighbourStatisticsResult objectJ = new NeighbourStatisticsResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
