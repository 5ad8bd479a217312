/*
 * Copies a zonal statistics outcome (success flag, result dataset name and message) from a Utility
 * OverlayStatisticsResult into this public-field class.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对矢量面和栅格数据集的分区统计模块的输出结果类。
    /// </summary>
    public sealed class OverlayStatisticsResult
    {
		/// <summary>
		/// 分区统计计算是否成功，为 True 则表示成功，否则表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 分区统计计算得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果分区统计计算失败，该函数会返回一个提示信息，表明失败的原因。
		/// </summary>
        public string message;
        public static OverlayStatisticsResult ConvertFrom(SuperMap.IS.Utility.OverlayStatisticsResult objectR)
        {
            // Null in gives null out, never a partly filled result.
            if (objectR == null)
            {
                return null;
            }
            OverlayStatisticsResult objectJ = new OverlayStatisticsResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
