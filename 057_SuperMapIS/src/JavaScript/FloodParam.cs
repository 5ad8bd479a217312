/*
 * Converts flood analysis input between the Utility-namespace FloodParam and this public-field
 * form in both directions. The dataset name, water height and return flag are assigned directly.
 * The outlet region and the highlight settings go to the Geometry and Highlight converters, which
 * build the matching object on the other side.
 */
namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// FloodParam对象将返回淹没分析得到的结果数据集所需的参数以及分析模型参数。
    /// </summary>
    public sealed class FloodParam
    {
        /// <summary>
        /// 参与淹没分析的数据集。
        /// </summary>
        public string dataset = null;
        /// <summary>
        /// 爆管区域的假定水面高度，在这种情况下，返回的最终淹没区域是爆管区域最低点到此高度平面的淹没区域。
        /// </summary>
        public double height = 0;
        /// <summary>
        /// 爆管区域几何对象，该二维几何对象表示管道出水口的区域。
        /// </summary>
        public Geometry region = null;
        /// <summary>
        /// 高亮显示参数对象。
        /// </summary>
        public Highlight highlight = null;
        /// <summary>
        /// 是否返回淹没区域数据集或水体区域数据集。 
        /// </summary>
        public bool returnFloodRegion = false;

        public static FloodParam ConvertFrom(SuperMap.IS.Utility.FloodParam objectR)
        {
            if (objectR == null) return null;
            FloodParam objectJ = new FloodParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.height = objectR.Height;
            // Unlike the optional parts of Dataset, region and highlight are passed to their
            // converters with no null check here, so any handling of a missing value is left to
            // Geometry and Highlight.
            objectJ.region = Geometry.ConvertFrom(objectR.Region);
            objectJ.highlight = Highlight.ConvertFrom(objectR.Highlight);
            objectJ.returnFloodRegion = objectR.ReturnFloodRegion;
            return objectJ;
        }

        public static SuperMap.IS.Utility.FloodParam ConvertTo(FloodParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.FloodParam objectR = new SuperMap.IS.Utility.FloodParam();
            objectR.Dataset = objectJ.dataset;
            objectR.Height = objectJ.height;
            objectR.Region = Geometry.ConvertTo(objectJ.region);
            objectR.Highlight = Highlight.ConvertTo(objectJ.highlight);
            objectR.ReturnFloodRegion = objectJ.returnFloodRegion;
            return objectR;
        }
    }
}
