/*
 * Carries a watershed request (a flow direction dataset, an array of map coordinates, a pour
 * dataset, a result name and an overwrite flag) and converts it both ways with the Utility
 * WaterShedParam. Each point passes through MapCoord.ConvertFrom or MapCoord.ConvertTo into a
 * newly allocated array of equal length. The two objects therefore never share one points array.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 针对栅格数据集的汇水区域计算模块的输入参数类。
    /// </summary>
    public sealed class WaterShedParam
    {
		/// <summary>
		/// 需要计算汇水域分布的数据集，其像元值代表的是水流的流向。
		/// </summary>
        public string sourceDataset;
		/// <summary>
		/// 参与计算的区域，目前只支持单点计算。
		/// </summary>
        public MapCoord[] points;
		/// <summary>
		/// 按角度流动的水流集。
		/// </summary>
        public string pourDataset;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则进行移动窗口计算，否则返回数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static WaterShedParam ConvertFrom(SuperMap.IS.Utility.WaterShedParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            WaterShedParam objectJ = new WaterShedParam();
            objectJ.sourceDataset = objectR.SourceDataset;
            // A null Points array leaves points null, and an empty one gives an empty array.
            // Nothing here checks how many points are supplied.
            if(objectR.Points != null)
            {
                objectJ.points = new MapCoord[objectR.Points.Length];
                for(int ii = 0; ii < objectR.Points.Length; ++ii)
                {
                    // Points keep their index: with two coordinates, slots 0 and 1 hold the
                    // converted values in the original order.
                    objectJ.points[ii] = MapCoord.ConvertFrom(objectR.Points[ii]);
                }
            }
            objectJ.pourDataset = objectR.PourDataset;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.WaterShedParam ConvertTo(WaterShedParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.WaterShedParam objectR = new SuperMap.IS.Utility.WaterShedParam();
            objectR.SourceDataset = objectJ.sourceDataset;
            if (objectJ.points != null)
            {
                objectR.Points = new  SuperMap.IS.Utility.MapCoord[objectJ.points.Length];
                for (int ii = 0; ii < objectJ.points.Length; ++ii)
                {
                    objectR.Points[ii] = MapCoord.ConvertTo(objectJ.points[ii]);
                }
            }
            // The remaining scalar fields are copied after the array. The order has no effect,
            // because each assignment stands alone.
            objectR.PourDataset = objectJ.pourDataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
