/*
 * Copies the success flag, result dataset name and message from a Utility FlowDirectionResult into
 * this public-field class. This type provides no reverse conversion.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的分析流向模块的输出结果类。
    /// </summary>
    public sealed class FlowDirectionResult
    {
		/// <summary>
		/// 流向分析是否成功。True 表示成功，False 表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 按进行流向分析之后得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果流向分析失败，该函数会返回一个提示信息，表明计算失败的结果。
		/// </summary>
        public string message;
        public static FlowDirectionResult ConvertFrom(SuperMap.IS.Utility.FlowDirectionResult objectR)
        {
            // Null maps to null, so a missing result never appears as a failure with an empty
            // message.
            if (objectR == null)
            {
                return null;
            }
            FlowDirectionResult objectJ = new FlowDirectionResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
