/*
 * Copies a watershed outcome (success flag, result dataset name and message) from a Utility
 * WaterShedResult into this public-field class, in that one direction only.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的汇水区域计算模块的输出结果类。
    /// </summary>
    public sealed class WaterShedResult
    {
		/// <summary>
		/// 进行汇水区域计算是否成功。True 表示成功，False 表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 进行汇水区域计算得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果汇水区域计算失败。该函数会返回一个提示信息。
		/// </summary>
        public string message;
        public static WaterShedResult ConvertFrom(SuperMap.IS.Utility.WaterShedResult objectR)
        {
            // A null Utility result returns null, so callers must check before reading succeed.
            if (objectR == null)
            {
                return null;
            }
            WaterShedResult objectJ = new WaterShedResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
