/*
 * Carries a surface profile request (a surface dataset name and the profile line) and converts it
 * both ways with the Utility SurfaceProfileParam. The line is handed to Geometry.ConvertFrom and
 * Geometry.ConvertTo.
 */
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 地表剖面工具条的查询条件的封装类。
    /// </summary>
    public sealed class SurfaceProfileParam
    {
		/// <summary>
		/// 表面数据集的名称。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 绘制的剖面线对象。
		/// </summary>
        public Geometry line;
        public static SurfaceProfileParam ConvertFrom(SuperMap.IS.Utility.SurfaceProfileParam objectR)
        {
            // Null maps to null. What a null line becomes is left to the Geometry converters.
            if (objectR == null)
            {
                return null;
            }
            SurfaceProfileParam objectJ = new SurfaceProfileParam();
            objectJ.dataset = objectR.Dataset;
            objectJ.line = Geometry.ConvertFrom(objectR.Line);
            return objectJ;
        }

        public static SuperMap.IS.Utility.SurfaceProfileParam ConvertTo(SurfaceProfileParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.SurfaceProfileParam objectR = new SuperMap.IS.Utility.SurfaceProfileParam();
            objectR.Dataset = objectJ.dataset;
            objectR.Line = Geometry.ConvertTo(objectJ.line);
            return objectR;
        }
    }
}
