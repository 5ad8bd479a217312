/*
 * Copies a raster-to-vector outcome (success flag, result dataset name and message) from a Utility
 * RasterToVectorResult into this public-field class, in that one direction only.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 栅格矢量化模块的输出结果类。
    /// </summary>
    public sealed class RasterToVectorResult
    {
		/// <summary>
		/// 进行栅格矢量化分析是否成功，True 表示成功，False 表示失败。
		/// </summary>
        public bool succeed;
		/// <summary>
		/// 栅格矢量化计算得到的结果数据集。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 如果栅格矢量化分析失败，该函数会返回一个提示信息，表明失败的原因。
		/// </summary>
        public string message;
        public static RasterToVectorResult ConvertFrom(SuperMap.IS.Utility.RasterToVectorResult objectR)
        {
            // A null Utility result returns null rather than a failed result.
            if (objectR == null)
            {
                return null;
            }
            RasterToVectorResult objectJ = new RasterToVectorResult();
            objectJ.succeed = objectR.Succeed;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.message = objectR.Message;
            return objectJ;
        }

    }
}
