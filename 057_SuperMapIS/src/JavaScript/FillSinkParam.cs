/*
 * Carries the fill-sink input (a source dataset name, a result dataset name and an overwrite flag)
 * and copies it field by field to and from the Utility FillSinkParam. ConvertTo turns the
 * public-field form into a new Utility object, and ConvertFrom reverses it with the same three
 * fields. A field added to one method must be added to the other, or it is lost in one direction.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的填洼模块的输入参数类。
    /// </summary>
    public sealed class FillSinkParam
    {
		/// <summary>
		/// 需要进行填洼处理的数据集。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则进行在覆盖同名结果数据集的前提下进行填洼，否则不覆盖填洼，直接返回同名的结果数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static FillSinkParam ConvertFrom(SuperMap.IS.Utility.FillSinkParam objectR)
        {
            // Null passes through as null here and in ConvertTo alike.
            if (objectR == null)
            {
                return null;
            }
            FillSinkParam objectJ = new FillSinkParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.FillSinkParam ConvertTo(FillSinkParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.FillSinkParam objectR = new SuperMap.IS.Utility.FillSinkParam();
            objectR.Dataset = objectJ.dataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
