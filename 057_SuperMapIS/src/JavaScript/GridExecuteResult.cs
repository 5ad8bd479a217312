/*
 * Copies a raster calculation outcome (success flag, result dataset name and message) from a
 * Utility GridExecuteResult into this public-field class, in that one direction only.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 栅格计算模块的输出结果绑定类。
    /// </summary>
    public sealed class GridExecuteResult
    {
		/// <summary>
		/// 栅格计算分析是否成功。为 True 则表示成功，否则表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 计算返回的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果栅格计算失败，该函数会返回一条信息，表明失败的原因。
		/// </summary>
        public string message;
        public static GridExecuteResult ConvertFrom(SuperMap.IS.Utility.GridExecuteResult objectR)
        {
            // A null Utility result returns null rather than an object with succeed set to false.
            if (objectR == null)
            {
                return null;
            }
            GridExecuteResult objectJ = new GridExecuteResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
