/*
 * Carries a raster-to-vector request (source raster, output type, value field, result name and
 * overwrite flag) and copies it both ways with the Utility RasterToVectorParam. The output type is
 * an integer here and a LayerType on the Utility side, converted by cast in each direction.
 */
using System;
using System.Web.Script.Serialization;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 栅格矢量化模块的输入参数类。
    /// </summary>
    public sealed class RasterToVectorParam
    {
		/// <summary>
		/// 需要矢量化的栅格数据集名称。
		/// </summary>
        public string dataset;
		/// <summary>
		/// 矢量化输出数据集类型。
		/// </summary>
        public int type;
		/// <summary>
		/// 栅格矢量化过程中使用的属性字段名。
		/// </summary>
        public string fieldName;
		/// <summary>
		/// 结果数据集名，默认值为临时英文字符串。
		/// </summary>
        public string resultDataset;
		/// <summary>
		/// 同名结果数据集是否覆盖，如果为 True，则表示覆盖原有的同名结果数据集，否则进行栅格矢量化计算结束后直接返回结果数据集。
		/// </summary>
        public bool overwriteIfExists;
        public static RasterToVectorParam ConvertFrom(SuperMap.IS.Utility.RasterToVectorParam objectR)
        {
            if (objectR == null)
            {
                return null;
            }
            RasterToVectorParam objectJ = new RasterToVectorParam();
            objectJ.dataset = objectR.Dataset;
            // The cast keeps LayerType's underlying number, so sending the object back through
            // ConvertTo restores the same member.
            objectJ.type = (int)objectR.Type;
            objectJ.fieldName = objectR.FieldName;
            objectJ.resultDataset = objectR.ResultDataset;
            objectJ.overwriteIfExists = objectR.OverwriteIfExists;
            return objectJ;
        }

        public static SuperMap.IS.Utility.RasterToVectorParam ConvertTo(RasterToVectorParam objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.RasterToVectorParam objectR = new SuperMap.IS.Utility.RasterToVectorParam();
            objectR.Dataset = objectJ.dataset;
            // Nothing here checks that the integer names a LayerType member, or one that suits
            // vector output. Any number is cast and passed on.
            objectR.Type = ( SuperMap.IS.Utility.LayerType)objectJ.type;
            objectR.FieldName = objectJ.fieldName;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            return objectR;
        }
    }
}
