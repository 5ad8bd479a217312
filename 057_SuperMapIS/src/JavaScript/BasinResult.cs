/*
 * Copies the success flag, result dataset name and message from a Utility BasinResult into this
 * public-field form. Only that direction is provided by this type.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的流域盆地分析模块的输出结果类。
    /// </summary>
    public sealed class BasinResult
    {
		/// <summary>
		/// 流域盆地分析是否成功，True 表示成功，False 表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 流域盆地分析得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果流域盆地分析失败，该函数会返回一个提示信息，指明分析失败的原因。
		/// </summary>
        public string message;
        public static BasinResult ConvertFrom(SuperMap.IS.Utility.BasinResult objectR)
        {
            // A null Utility result maps to null, so a caller reading succeed or message must
            // check for null first.
            if (objectR == null)
            {
                return null;
            }
            BasinResult objectJ = new BasinResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
