/*
 * Holds the flow accumulation input as public fields and converts it to and from the Utility
 * FlowAccumulationParam. It copies the dataset name, result dataset name and overwrite flag one
 * for one. No value is checked or defaulted here, so an empty or null dataset name reaches the
 * Utility object as it is.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的流量计算模块的输入参数类。
    /// </summary>
    public sealed class FlowAccumulationParam
    {
		/// <summary>
		/// 需要进行流量计算的数据集。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则进行在覆盖同名结果数据集的前提下进行流量计算，否则不覆盖流量计算，直接返回同名的结果数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static FlowAccumulationParam ConvertFrom(SuperMap.IS.Utility.FlowAccumulationParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            FlowAccumulationParam objectJ = new FlowAccumulationParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.FlowAccumulationParam ConvertTo(FlowAccumulationParam objectJ)
        {
            // Each call builds a fresh Utility object. A null input returns null before any field
            // is read, which keeps the assignments below from dereferencing null.
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.FlowAccumulationParam objectR = new SuperMap.IS.Utility.FlowAccumulationParam();
            objectR.Dataset = objectJ.dataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
