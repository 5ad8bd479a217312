/*
 * Carries the flow direction input: the source dataset, the edge-forcing and drop flags, the drop
 * grid name, and the result name and overwrite flag. It copies all six between this public-field
 * form and the Utility FlowDirectionParam. The copy order differs from the field declaration order
 * but has no effect, because each assignment is independent.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的分析流向模块的输入参数类。
    /// </summary>
    public sealed class FlowDirectionParam
    {
		/// <summary>
		/// 流向分析的数据集。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则进行在覆盖同名结果数据集的前提下进行分析流向计算，否则不覆盖分析流向计算，直接返回同名的结果数据集。
		/// </summary>
        public bool overwriteIfExists;
		/// <summary>
		/// 用于确定是否允许强制水流到格网边缘。如果为True，则流向总是指向格网的边缘，反之则指向低值格网。
		/// </summary>
        public bool forceFlowAtEdge;
		/// <summary>
		/// 是否允许以分割线为边界，从较高的值的一侧向较低值的一侧形成水流。
		/// </summary>
        public bool createDrop;
		/// <summary>
		/// 产生的用于形成水流的分割线数据集的名字。
		/// </summary>
        public string dropGridName;
        public static FlowDirectionParam ConvertFrom(SuperMap.IS.Utility.FlowDirectionParam objectR)
        {
            // A null input returns null, and ConvertTo treats null the same way.
            if (objectR == null)
            {
                return null;
            }
            FlowDirectionParam objectJ = new FlowDirectionParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.forceFlowAtEdge = objectR.ForceFlowAtEdge;
            objectJ.createDrop = objectR.CreateDrop;
            objectJ.dropGridName = objectR.DropGridName;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.FlowDirectionParam ConvertTo(FlowDirectionParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.FlowDirectionParam objectR = new SuperMap.IS.Utility.FlowDirectionParam();
            objectR.Dataset = objectJ.dataset;
            // dropGridName is copied whatever createDrop holds. Nothing here ties the two
            // together, so the Utility side receives the name even when createDrop is false.
            objectR.ForceFlowAtEdge = objectJ.forceFlowAtEdge;
            objectR.CreateDrop = objectJ.createDrop;
            objectR.DropGridName = objectJ.dropGridName;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
