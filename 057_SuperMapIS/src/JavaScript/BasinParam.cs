/*
 * Mirrors the Utility BasinParam as a class with public fields, and copies its three values
 * (source dataset name, result dataset name and overwrite flag) between the two forms. ConvertFrom
 * builds this form from the Utility object and ConvertTo goes the other way. A round trip
 * therefore gives back the same three values.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的流域盆地分析模块的输入参数类。
    /// </summary>
    public sealed class BasinParam
    {
		/// <summary>
		/// 需要进行流域盆地分析的数据集。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则表示覆盖原有的同名结果数据集，否则进行流域盆地分析计算结束后直接返回结果数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static BasinParam ConvertFrom(SuperMap.IS.Utility.BasinParam objectR)
        {
            // A null input yields null, not an object with empty fields, so callers must test the
            // result before reading it.
            if (objectR == null)
            {
                return null;
            }
            BasinParam objectJ = new BasinParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.BasinParam ConvertTo(BasinParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.BasinParam objectR = new SuperMap.IS.Utility.BasinParam();
            objectR.Dataset = objectJ.dataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
