/*
 * Turns a Utility FillSinkResult into this public-field form by copying succeed, resultDataset and
 * message. The strings are shared references, which has no effect because .NET strings cannot
 * change.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的填洼模块的输出结果类。
    /// </summary>
    public sealed class FillSinkResult
    {
		/// <summary>
		/// 栅格数据填洼分析是否成功，为 True 则表示成功，否则表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 填洼计算得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果填洼计算失败，该函数会返回一个提示信息，表明计算失败的结果。
		/// </summary>
        public string message;
        public static FillSinkResult ConvertFrom(SuperMap.IS.Utility.FillSinkResult objectR)
        {
            // A null Utility result gives null here instead of a failed result object.
            if (objectR == null)
            {
                return null;
            }
            FillSinkResult objectJ = new FillSinkResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
