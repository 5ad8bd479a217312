/*
 * Copies the outcome of a flow accumulation (success flag, result dataset name and message) from
 * the Utility FlowAccumulationResult into this public-field class.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的流量计算模块的输出结果类。
    /// </summary>
    public sealed class FlowAccumulationResult
    {
		/// <summary>
		/// 流量计算是否成功。True 表示成功，False 表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 按进行流量计算之后得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果流量计算失败，该函数会返回一个提示信息，表明计算失败的原因。
		/// </summary>
        public string message;
        public static FlowAccumulationResult ConvertFrom(SuperMap.IS.Utility.FlowAccumulationResult objectR)
        {
            // Null in gives null out. Otherwise all three fields are set, including when succeed
            // is false.
            if (objectR == null)
            {
                return null;
            }
            FlowAccumulationResult objectJ = new FlowAccumulationResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
