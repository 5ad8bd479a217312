/*
 * Holds a raster calculation request (a math expression plus a result dataset name and overwrite
 * flag) and copies it both ways between this public-field form and the Utility GridExecuteParam.
 * The expression string is passed through as text, so nothing here checks its syntax.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 栅格计算模块的输入参数类。
    /// </summary>
    public sealed class GridExecuteParam
    {
		/// <summary>
		/// 用于确定栅格影像重采样的数学表达式。
		/// </summary>
        public string mathExpression;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为“真”，则进行在覆盖同名结果数据集的前提下进行重采样计算，否则仅返回同名的结果数据集，不覆盖重采样计算。
		/// </summary>
        public bool overwriteIfExists;
        public static GridExecuteParam ConvertFrom(SuperMap.IS.Utility.GridExecuteParam objectR)
        {
            // Null input yields null, here and in ConvertTo alike.
            if (objectR == null)
            {
                return null;
            }
            GridExecuteParam objectJ = new GridExecuteParam();
            objectJ.mathExpression = objectR.MathExpression;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.GridExecuteParam ConvertTo(GridExecuteParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.GridExecuteParam objectR = new SuperMap.IS.Utility.GridExecuteParam();
            objectR.MathExpression = objectJ.mathExpression;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
