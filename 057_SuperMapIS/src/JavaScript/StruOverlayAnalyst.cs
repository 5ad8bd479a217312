/*
 * Holds flat classes of lowercase public fields that mirror SuperMap.IS.Utility parameter and
 * result types for spatial and raster analysis, bus transfer, related-table queries and
 * datasources. Data crosses between the two forms through static ConvertFrom, which builds one of
 * these from the Utility object, and ConvertTo, which builds the Utility object back; every such
 * method returns null for null input. Enum-typed Utility properties travel here as plain ints,
 * cast in both directions without checks. Nested values such as Geometry, MapRect, RemapTable,
 * Entity and Dataset go through their own converters, and result types are rebuilt through Utility
 * constructors taking success flag, dataset name and message.
 */
using System.Collections.Generic;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 叠加分析参数类，该类用于设置两个数据集进行叠加分析的类型（求交、求并等），源数据集名称，叠加数据集名称，结果数据集名称等参数。
    /// </summary>
    public class OverlayParam
    {
        /// <summary>
        /// 叠加分析类型。
        /// </summary>
        public int operation;

        /// <summary>
        /// 源数据集名称
        /// </summary>
        public string inLayer;

        /// <summary>
        /// 用于叠加操作的数据集名称。
        /// </summary>
        public string operateLayer;

        /// <summary>
        /// 用于叠加分析的对象，当该对象不为 null 时，数据集 InLayer 中的所有对象将会与该对象进行叠加分析。
        /// </summary>
        public Geometry operateRegion;

        /// <summary>
        /// 结果数据集的名称。
        /// </summary>
        public string resultName;

        /// <summary>
        /// 是否覆盖同名的已有数据集。
        /// </summary>
        public bool overwriteIfExists;

        /// <summary>
        /// Leaves every field at its default: null names and geometry, 0 for operation and false
        /// for overwriteIfExists. ConvertFrom starts from this state before copying fields in.
        /// </summary>
        public OverlayParam()
        {
        }

        #region  类型转换
        /// <summary>
        /// 转换为 JavaScript.OverlayParam 
        /// </summary>
        /// <param name="oaR"></param>
        /// <returns></returns>
        public static OverlayParam ConvertFrom(SuperMap.IS.Utility.OverlayParam oaR)
        {
            // A null source gives null back rather than an object of defaults, so a missing
            // parameter stays missing on the script side.
            if (oaR == null)
            {
                return null;
            }

            OverlayParam oaJ = new OverlayParam();
            // The OverlayAnalystType value is stored as its underlying int; ConvertTo casts the
            // same int back, so a round trip keeps the number, e.g. an operation of 2 comes back
            // as (OverlayAnalystType)2.
            oaJ.operation = (int)oaR.Operation;
            oaJ.inLayer = oaR.InLayer;
            oaJ.operateLayer = oaR.OperateLayer;
            // Only a present region is converted; a null OperateRegion leaves operateRegion null
            // instead of passing null to Geometry.ConvertFrom.
            if (oaR.OperateRegion != null)
            {
                oaJ.operateRegion = SuperMap.IS.JavaScript.Geometry.ConvertFrom(oaR.OperateRegion);
            }
            oaJ.resultName = oaR.ResultName;
            oaJ.overwriteIfExists = oaR.OverwriteIfExists;

            return oaJ;

        }

        /// <summary>
        /// 转换为后台类 OverlayParam
        /// </summary>
        /// <param name="oaJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.OverlayParam ConvertTo(OverlayParam oaJ)
        {
            // Mirror of ConvertFrom: a null input gives null, otherwise a new Utility OverlayParam
            // is filled field by field.
            if (oaJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.OverlayParam oaR = new SuperMap.IS.Utility.OverlayParam();
            // No range check: the cast accepts any int, so a value with no matching
            // OverlayAnalystType member is passed on as that raw number.
            oaR.Operation = (SuperMap.IS.Utility.OverlayAnalystType)oaJ.operation;
            oaR.InLayer = oaJ.inLayer;
            oaR.OperateLayer = oaJ.operateLayer;
            // Geometry.ConvertTo runs only for a non-null region, leaving OperateRegion at
            // whatever the new Utility object starts with.
            if (oaJ.operateRegion != null)
            {
                oaR.OperateRegion = SuperMap.IS.JavaScript.Geometry.ConvertTo(oaJ.operateRegion);
            }
            oaR.ResultName = oaJ.resultName;
            oaR.OverwriteIfExists = oaJ.overwriteIfExists;

            return oaR;
        }
        #endregion
    }

    /// <summary>
    /// 叠加分析结果类。
    /// </summary>
    public class OverlayResult
    {
        /// <summary>
        /// 叠加分析的执行状态，如果为 true ，则表示叠加分析成功。
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 叠加分析产生的结果数据集
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 错误信息
        /// </summary>
        public string message;

        #region  类型转换
        /// <summary>
        /// 转换为 SuperMap.IS.JavaScript.OverlayResult 
        /// </summary>
        /// <param name="oaR"></param>
        /// <returns></returns>
        public static OverlayResult ConvertFrom(SuperMap.IS.Utility.OverlayResult oaR)
        {
            // Copies the three result fields one to one; there are no nested objects or enums to
            // convert.
            if (oaR == null)
            {
                return null;
            }

            OverlayResult oaJ = new OverlayResult();
            oaJ.succeed = oaR.Succeed;
            oaJ.resultDataset = oaR.ResultDataset;
            oaJ.message = oaR.Message;

            return oaJ;
        }

        /// <summary>
        /// 转换为 C# 类。
        /// </summary>
        /// <param name="oaJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.OverlayResult ConvertTo(OverlayResult oaJ)
        {
            if (oaJ == null)
            {
                return null;
            }

            // The Utility result is built through its constructor, in the argument order success
            // flag, dataset name, message, rather than by setting properties one by one.
            SuperMap.IS.Utility.OverlayResult oaR = new SuperMap.IS.Utility.OverlayResult(oaJ.succeed, oaJ.resultDataset, oaJ.message);

            return oaR;
        }
        #endregion
    }

    /// <summary>
    /// 插值参数类
    /// </summary>
    public class InterpolateParam
    {
        /// <summary>
        /// 使用固定距离搜索点，搜索半径。
        /// </summary>
        public double cellSize;

        /// <summary>
        /// 待插值数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 待插值数据集中字段名称。
        /// </summary>
        public string fieldName;

        /// <summary>
        /// 实现变量搜索。
        /// </summary>
        public bool variantSearch;

        /// <summary>
        /// 参与插值计算的固定点数。
        /// </summary>
        public int count;

        /// <summary>
        /// 变量搜索的高限。
        /// </summary>
        public double distance;

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        /// <summary>
        /// 插值类型。
        /// </summary>
        public int interpolateMode;

        /// <summary>
        /// IDW（反距离权重）插值指数。
        /// </summary>
        public double power;

        /// <summary>
        /// 参数 Kriging 插值的变化函数，计算样点对之间的方差大小。
        /// </summary>
        public int varMode;

        /// <summary>
        /// 四叉树节点点数上限。
        /// </summary>
        public int maxPntCountInQuadNode;

        /// <summary>
        /// 参与插值计算的样本点数量。
        /// 范围：正整数。默认值：20
        /// </summary>
        public int maxPntCountForInterpolation;

        /// <summary>
        /// 曲面样条函数的张力调节参数。 
        /// 取值范围：> 0。默认值：30。
        /// </summary>
        public int tension;

        /// <summary>
        /// 曲线光滑度参数。 
        /// 取值范围：一般取值范围在（0.1,0.4）之间。默认值：0.1
        /// </summary>
        public double smooth;

        /// <summary>
        /// 待插值区域，如果不指定区域，将按 X 方向和 Y 方向的范围内插。
        /// </summary>
        public MapRect bounds;

        #region  类型转换
        /// <summary>
        /// 转换为 JSInterpolateParam 
        /// </summary>
        /// <param name="ipR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.InterpolateParam ConvertFrom(SuperMap.IS.Utility.InterpolateParam ipR)
        {
            // Copies all sixteen fields: most are direct copies, the two enum properties become
            // ints and bounds goes through MapRect.ConvertFrom.
            if (ipR == null)
            {
                return null;
            }

            SuperMap.IS.JavaScript.InterpolateParam jsip = new SuperMap.IS.JavaScript.InterpolateParam();
            // Scalar values are copied as they are; range notes on the fields, such as tension
            // above 0, are not enforced here.
            jsip.cellSize = ipR.CellSize;
            jsip.dataset = ipR.Dataset;
            jsip.fieldName = ipR.FieldName;
            jsip.variantSearch = ipR.VariantSearch;
            jsip.count = ipR.Count;
            jsip.distance = ipR.Distance;
            jsip.resultDataset = ipR.ResultDataset;
            jsip.overwriteIfExists = ipR.OverwriteIfExists;
            // InterpolateOperateMode is stored as its int; ConvertTo turns the same number back
            // with a cast.
            jsip.interpolateMode = (int)ipR.InterpolateMode;
            jsip.power = ipR.Power;
            // VarMode is flattened to an int in the same way.
            jsip.varMode = (int)ipR.VarMode;
            jsip.maxPntCountInQuadNode = ipR.MaxPntCountInQuadNode;
            jsip.maxPntCountForInterpolation = ipR.MaxPntCountForInterpolation;
            jsip.tension = ipR.Tension;
            jsip.smooth = ipR.Smooth;
            // bounds is handed to MapRect.ConvertFrom directly, with no null test on this side.
            jsip.bounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(ipR.Bounds);

            return jsip;
        }

        /// <summary>
        /// 转换为后台类 
        /// </summary>
        /// <param name="ipJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.InterpolateParam ConvertTo(SuperMap.IS.JavaScript.InterpolateParam ipJ)
        {
            // Reverse of ConvertFrom over the same sixteen fields; the two ints become
            // InterpolateOperateMode and VariogramMode by cast.
            if (ipJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.InterpolateParam ipR = new SuperMap.IS.Utility.InterpolateParam();
            ipR.CellSize = ipJ.cellSize;
            ipR.Dataset = ipJ.dataset;
            ipR.FieldName = ipJ.fieldName;
            ipR.VariantSearch = ipJ.variantSearch;
            ipR.Count = ipJ.count;
            ipR.Distance = ipJ.distance;
            ipR.ResultDataset = ipJ.resultDataset;
            ipR.OverwriteIfExists = ipJ.overwriteIfExists;
            // The cast does no validation, so any int reaches the Utility object unchanged.
            ipR.InterpolateMode = (SuperMap.IS.Utility.InterpolateOperateMode)ipJ.interpolateMode;
            ipR.Power = ipJ.power;
            ipR.VarMode = (SuperMap.IS.Utility.VariogramMode)ipJ.varMode;
            ipR.MaxPntCountInQuadNode = ipJ.maxPntCountInQuadNode;
            ipR.MaxPntCountForInterpolation = ipJ.maxPntCountForInterpolation;
            ipR.Tension = ipJ.tension;
            ipR.Smooth = ipJ.smooth;
            // MapRect.ConvertTo receives bounds even when it is null; no test is made here.
            ipR.Bounds = SuperMap.IS.JavaScript.MapRect.ConvertTo(ipJ.bounds);

            return ipR;
        }

        #endregion
    }

    /// <summary>
    /// 插值返回结果
    /// </summary>
    public class InterpolateResult
    {
        /// <summary>
        /// 执行状态，如果为 true，则插值成功；false - 表示插值失败。
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 生成的结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string message;

        #region  类型转换
        /// <summary>
        /// 转换为 JSInterpolateResult 
        /// </summary>
        /// <param name="oaR"></param>
        /// <returns></returns>
        public static InterpolateResult ConvertFrom(SuperMap.IS.Utility.InterpolateResult oaR)
        {
            // Same three-field copy as the other result classes, with no nested objects.
            if (oaR == null)
            {
                return null;
            }

            InterpolateResult oaJ = new InterpolateResult();
            oaJ.succeed = oaR.Succeed;
            oaJ.resultDataset = oaR.ResultDataset;
            oaJ.message = oaR.Message;

            return oaJ;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="oaJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.InterpolateResult ConvertTo(InterpolateResult oaJ)
        {
            if (oaJ == null)
            {
                return null;
            }

            // Built through the constructor (succeed, resultDataset, message), the same argument
            // order OverlayResult uses.
            SuperMap.IS.Utility.InterpolateResult oaR = new SuperMap.IS.Utility.InterpolateResult(oaJ.succeed, oaJ.resultDataset, oaJ.message);

            return oaR;
        }
        #endregion
    }

    /// <summary>
    /// Carries aggregation settings: dataset name, cellFactor, aggregationType as an int, the
    /// expand and nodata edge flags, result name and overwrite flag. The two flags start as true
    /// when an object is made with new.
    /// </summary>
    public class AggregateParam
    {
        /// <summary>
        /// 聚合参数类。 
        /// </summary>
        public AggregateParam()
        {
        }

        /// <summary>
        /// 原始数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 单位聚合体含有的栅格数。
        /// 范围：[2,+∞)。默认值：30。
        /// </summary>
        public int cellFactor;

        /// <summary>
        /// 聚合方式。
        /// </summary>
        public int aggregationType;

        /// <summary>
        /// 是否扩张边缘单元，使其不足cellFactor * cellFactor。
        /// 默认值：true。
        /// </summary>
        public bool expand = true;

        /// <summary>
        /// 对于边缘处边缘区域,若不足一个单位聚合体,是否将此边缘区域聚合,其作用与 Expand 互斥。
        /// 默认值：true。
        /// </summary>
        public bool nodata = true;

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        #region  类型转换
        /// <summary>
        /// 转换为 JSAggregateParam 
        /// </summary>
        /// <param name="apR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.AggregateParam ConvertFrom(
                                    SuperMap.IS.Utility.AggregateParam apR)
        {
            // A null source gives null; otherwise the new object first holds expand and nodata as
            // true from their initializers, and both are overwritten below with the source values.
            if (apR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.AggregateParam jsap = new SuperMap.IS.JavaScript.AggregateParam();
            //基本属性
            jsap.dataset = apR.Dataset;
            // cellFactor is copied without checking the [2, +∞) range given in its note.
            jsap.cellFactor = apR.CellFactor;
            // The AggregationType enum travels as its int.
            jsap.aggregationType = (int)apR.AggregationType;
            jsap.expand = apR.Expand;
            jsap.nodata = apR.Nodata;
            jsap.resultDataset = apR.ResultDataset;
            jsap.overwriteIfExists = apR.OverwriteIfExists;

            return jsap;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="apJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.AggregateParam ConvertTo(
            SuperMap.IS.JavaScript.AggregateParam apJ)
        {
            // Reverse copy. Because expand and nodata start as true on this class, an object made
            // with new and sent here unchanged carries true for both.
            if (apJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.AggregateParam apR = new SuperMap.IS.Utility.AggregateParam();
            //基本属性
            apR.Dataset = apJ.dataset;
            apR.CellFactor = apJ.cellFactor;
            // Cast back to AggregationType without a range check.
            apR.AggregationType = (SuperMap.IS.Utility.AggregationType)apJ.aggregationType;
            apR.Expand = apJ.expand;
            apR.Nodata = apJ.nodata;
            apR.ResultDataset = apJ.resultDataset;
            apR.OverwriteIfExists = apJ.overwriteIfExists;

            return apR;
        }
        #endregion
    }

    /// <summary>
    /// 重新分类参数类
    /// </summary>
    public class ReclassParam
    {
        /// <summary>
        /// 需要做重分类的栅格数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 重分类映射表。
        /// </summary>
        public RemapTable remapTable;

        /// <summary>
        /// 结果栅格数据集的栅格格式。
        /// </summary>
        public int outputGridFormat;

        /// <summary>
        /// 结果栅格数据集的存储数据源名称。
        /// </summary>
        public string dataSourceName;

        /// <summary>
        /// 结果栅格数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        #region  类型转换
        /// <summary>
        /// 转换为 JSReclassParam 
        /// </summary>
        /// <param name="rpR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.ReclassParam ConvertFrom(
                                             SuperMap.IS.Utility.ReclassParam rpR)
        {
            // A null source gives null; otherwise dataset, the optional remap table, the grid
            // format as an int, result name and overwrite flag are copied.
            if (rpR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.ReclassParam jsrp = new SuperMap.IS.JavaScript.ReclassParam();
            jsrp.dataset = rpR.Dataset;
            // RemapTable.ConvertFrom is called only for a present table; without one, remapTable
            // stays null.
            if (rpR.RemapTable != null)
            {
                jsrp.remapTable = SuperMap.IS.JavaScript.RemapTable.ConvertFrom(rpR.RemapTable);
            }
            // The Utility PixelFormat value is stored as an int in outputGridFormat; ConvertTo
            // casts it back to PixelFormat.
            jsrp.outputGridFormat = (int)rpR.OutputGridFormat;
            jsrp.resultDataset = rpR.ResultDataset;
            jsrp.overwriteIfExists = rpR.OverwriteIfExists;

            return jsrp;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="rpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.ReclassParam ConvertTo(
            SuperMap.IS.JavaScript.ReclassParam rpJ)
        {
            // Reverse copy of the same five values.
            if (rpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ReclassParam rpR = new SuperMap.IS.Utility.ReclassParam();
            rpR.Dataset = rpJ.dataset;
            // Converts the table only when present, so a null remapTable leaves the Utility
            // property as the new object set it.
            if (rpJ.remapTable != null)
            {
                rpR.RemapTable = SuperMap.IS.JavaScript.RemapTable.ConvertTo(rpJ.remapTable);
            }
            // The int is cast to PixelFormat with no range check.
            rpR.OutputGridFormat = (SuperMap.IS.Utility.PixelFormat)rpJ.outputGridFormat;
            rpR.ResultDataset = rpJ.resultDataset;
            rpR.OverwriteIfExists = rpJ.overwriteIfExists;

            return rpR;
        }
        #endregion
    }

    /// <summary>
    /// 重分类映射表。
    /// </summary>
    public class RemapTable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RemapTable()
        {
        }

        /// <summary>
        /// 临界值（重分类分级点）。
        /// 临界值取值情况应该为：数组长度 = 重分类新值的数量；数组中的临界值应该是一个递增的序列，如果不满足该条件，则将按递增序列的方式进行重新排列。
        /// </summary>
        public double[] breakValues;

        /// <summary>
        /// 将缺失值（MissingData）重分类至指定的新值。
        /// 默认值：1。
        /// </summary>
        public double changeMissingValueTo;


        /// <summary>
        /// 将缺失值（MissingData）重分类到无数据（NoData）。
        /// 默认值：false。
        /// </summary>
        public bool changeMissingValueToNoData;

        /// <summary>
        /// 将无数据（NoData）重分类至指定的新值。
        /// 默认值：0。
        /// </summary>
        public double changeNoDataTo;

        /// <summary>
        /// 重分类映射方式。
        /// 默认值：JSRemapType.NONE。
        /// </summary>
        public int mappingType = 1;

        /// <summary>
        /// 映射后的新值。
        /// </summary>
        public double[] newValues;

        /// <summary>
        /// 映射后的新值数组数量。
        /// </summary>
        public int newValuesCount;

        /// <summary>
        /// 是否保留原有的 MissingData 值。
        /// true：保留原有的缺失值。
        /// false：将设置为缺失值（MissingData）的栅格单元的值设置为 JSBaseValue.MissingValue。
        /// 默认值：false。
        /// </summary>
        public bool retainMissingValue;

        /// <summary>
        /// 是否保留原有的 NoData 值。
        /// true：保留原有的 NoData 值。
        /// false：将设置为 NoData 值的栅格单元的值设置为 1。
        /// 默认值：false。
        /// </summary>
        public bool retainNoData;

        #region  类型转换
        /// <summary>
        /// 转换为 JSRemapTable 
        /// </summary>
        /// <param name="rtR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.RemapTable ConvertFrom(SuperMap.IS.Utility.RemapTable rtR)
        {
            // A null source gives null. Both value arrays are copied into newly made arrays
            // element by element, so the result holds arrays of its own rather than rtR's.
            if (rtR is null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.RemapTable jsrt = new SuperMap.IS.JavaScript.RemapTable();
            // A null BreakValues leaves breakValues null; an empty one yields a zero-length array.
            if (rtR.BreakValues != null)
            {
                jsrt.breakValues = new double[rtR.BreakValues.Length];
                for (int j = 0; j < rtR.BreakValues.Length; j++)
                {
                    // Each element is written at the same index, e.g. break values {10, 20, 30}
                    // become a separate array {10, 20, 30}.
                    jsrt.breakValues[j] = (double)rtR.BreakValues[j];
                }
            }
            jsrt.changeMissingValueTo = rtR.ChangeMissingValueTo;
            jsrt.changeMissingValueToNoData = rtR.ChangeMissingValueToNoData;
            jsrt.changeNoDataTo = rtR.ChangeNoDataTo;
            // The RemapType value is stored as its int.
            jsrt.mappingType = (int)rtR.MappingType;
            // NewValues gets the same null-preserving, element-by-element copy as BreakValues.
            if (rtR.NewValues != null)
            {
                jsrt.newValues = new double[rtR.NewValues.Length];
                for (int j = 0; j < rtR.NewValues.Length; j++)
                {
                    jsrt.newValues[j] = (double)rtR.NewValues[j];
                }
            }
            // newValuesCount is copied as its own value and is not taken from the array length, so
            // the two can differ if they differed in the source.
            jsrt.newValuesCount = rtR.NewValuesCount;
            jsrt.retainMissingValue = rtR.RetainMissingValue;
            jsrt.retainNoData = rtR.RetainNoData;

            return jsrt;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="rtJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.RemapTable ConvertTo(SuperMap.IS.JavaScript.RemapTable rtJ)
        {
            // Reverse of ConvertFrom with the same copying into new arrays, so the Utility table
            // is given newly made arrays rather than rtJ's own.
            if (rtJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.RemapTable rt = new SuperMap.IS.Utility.RemapTable();
            if (rtJ.breakValues != null)
            {
                // The new array has the same length as rtJ.breakValues; a null source array leaves
                // BreakValues unassigned.
                rt.BreakValues = new double[rtJ.breakValues.Length];
                for (int j = 0; j < rtJ.breakValues.Length; j++)
                {
                    rt.BreakValues[j] = rtJ.breakValues[j];
                }
            }
            rt.ChangeMissingValueTo = rtJ.changeMissingValueTo;
            rt.ChangeMissingValueToNoData = rtJ.changeMissingValueToNoData;
            rt.ChangeNoDataTo = rtJ.changeNoDataTo;
            // The int is cast back to RemapType without a check. A script-side table made with new
            // carries mappingType 1 from its initializer unless it is changed.
            rt.MappingType = (SuperMap.IS.Utility.RemapType)rtJ.mappingType;
            if (rtJ.newValues != null)
            {
                // NewValues is copied the same way as BreakValues.
                rt.NewValues = new double[rtJ.newValues.Length];
                for (int j = 0; j < rtJ.newValues.Length; j++)
                {
                    rt.NewValues[j] = (double)rtJ.newValues[j];
                }
            }
            // The count is sent as given, independent of newValues.Length.
            rt.NewValuesCount = rtJ.newValuesCount;
            rt.RetainMissingValue = rtJ.retainMissingValue;
            rt.RetainNoData = rtJ.retainNoData;

            return rt;
        }
        #endregion
    }

    /// <summary>
    /// Carries the settings for reclassifying a vector dataset through a table: dataset, tableName,
    /// the original and new value field names, result name and overwrite flag, all plain copies in
    /// both conversions.
    /// </summary>
    public class ReplaceParam
    {
        /// <summary>
        /// 需重分类的矢量数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 表名称。
        /// </summary>
        public string tableName;

        /// <summary>
        /// 原值属性字段的名称。
        /// </summary>
        public string sourceFieldName;

        /// <summary>
        /// 新值属性字段的名称。
        /// </summary>
        public string replaceFieldName;

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        #region  类型转换
        /// <summary>
        /// 转换为 JSReplaceParam 
        /// </summary>
        /// <param name="rpR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.ReplaceParam ConvertFrom(
                                             SuperMap.IS.Utility.ReplaceParam rpR)
        {
            // Six plain field copies; with no enums or nested objects, nothing is cast or
            // converted further.
            if (rpR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.ReplaceParam jsrp = new SuperMap.IS.JavaScript.ReplaceParam();
            jsrp.dataset = rpR.Dataset;
            jsrp.tableName = rpR.TableName;
            jsrp.sourceFieldName = rpR.SourceFieldName;
            jsrp.replaceFieldName = rpR.ReplaceFieldName;
            jsrp.resultDataset = rpR.ResultDataset;
            jsrp.overwriteIfExists = rpR.OverwriteIfExists;

            return jsrp;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="rpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.ReplaceParam ConvertTo(
            SuperMap.IS.JavaScript.ReplaceParam rpJ)
        {
            // The same six copies in the reverse direction.
            if (rpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ReplaceParam rpR = new SuperMap.IS.Utility.ReplaceParam();
            rpR.Dataset = rpJ.dataset;
            rpR.TableName = rpJ.tableName;
            rpR.SourceFieldName = rpJ.sourceFieldName;
            rpR.ReplaceFieldName = rpJ.replaceFieldName;
            rpR.ResultDataset = rpJ.resultDataset;
            rpR.OverwriteIfExists = rpJ.overwriteIfExists;

            return rpR;
        }
        #endregion
    }


    /// <summary>
    /// Carries resampling settings: dataset, newCellSize, the ResampleType as an int, result name
    /// and overwrite flag.
    /// </summary>
    public class ResampleParam
    {
        /// <summary>
        /// 需要重采样的数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 重采样后的新分辨率大小。
        /// </summary>
        public double newCellSize;

        /// <summary>
        /// 重采样时的插值方式
        /// </summary>
        public int resampleType;

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        #region  类型转换
        /// <summary>
        /// 转换为 JSResampleParam 
        /// </summary>
        /// <param name="rpR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.ResampleParam ConvertFrom(
                                             SuperMap.IS.Utility.ResampleParam rpR)
        {
            // A null source gives null; otherwise five fields are copied.
            if (rpR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.ResampleParam jsrp = new SuperMap.IS.JavaScript.ResampleParam();
            jsrp.dataset = rpR.Dataset;
            jsrp.newCellSize = rpR.NewCellSize;
            // ResampleType travels as its int.
            jsrp.resampleType = (int)rpR.ResampleType;
            jsrp.resultDataset = rpR.ResultDataset;
            jsrp.overwriteIfExists = rpR.OverwriteIfExists;

            return jsrp;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="rpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.ResampleParam ConvertTo(
            SuperMap.IS.JavaScript.ResampleParam rpJ)
        {
            // Reverse copy of the same five fields.
            if (rpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ResampleParam rpR = new SuperMap.IS.Utility.ResampleParam();
            rpR.Dataset = rpJ.dataset;
            rpR.NewCellSize = rpJ.newCellSize;
            // Cast back to ResampleType without a range check.
            rpR.ResampleType = (SuperMap.IS.Utility.ResampleType)rpJ.resampleType;
            rpR.ResultDataset = rpJ.resultDataset;
            rpR.OverwriteIfExists = rpJ.overwriteIfExists;

            return rpR;
        }
        #endregion

    }
    /// <summary>
    /// Holds a success flag, result dataset name and message, in the same shape and with the same
    /// conversions as OverlayResult and InterpolateResult.
    /// </summary>
    public class GeneralizeResult
    {
        /// <summary>
        /// 执行状态，如果为 true，则插值成功；false - 表示插值失败。
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 生成的结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string message;

        #region  类型转换
        /// <summary>
        /// 转换为 JSGeneralizeResult 
        /// </summary>
        /// <param name="gaR"></param>
        /// <returns></returns>
        public static GeneralizeResult ConvertFrom(SuperMap.IS.Utility.GeneralizeResult gaR)
        {
            // Three one-to-one copies from the Utility result.
            if (gaR == null)
            {
                return null;
            }

            GeneralizeResult gaJ = new GeneralizeResult();
            gaJ.succeed = gaR.Succeed;
            gaJ.resultDataset = gaR.ResultDataset;
            gaJ.message = gaR.Message;

            return gaJ;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="gaJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.GeneralizeResult ConvertTo(GeneralizeResult gaJ)
        {
            if (gaJ == null)
            {
                return null;
            }

            // Built through the Utility constructor (succeed, resultDataset, message).
            SuperMap.IS.Utility.GeneralizeResult gaR = new SuperMap.IS.Utility.GeneralizeResult(gaJ.succeed, gaJ.resultDataset, gaJ.message);

            return gaR;
        }
        #endregion
    }



    /// <summary>
    /// 等值线提取参数类。
    /// </summary>
    public sealed class IsoLineParam
    {
        /// <summary>
        /// 等值间距，等值线按此间距生成，此时 Intervals 属性将不起作用。
        /// </summary>
        public double interval;

        /// <summary>
        /// 基准值，从该值开始根据等值间距提取等值线，此时 Intervals 属性将不起作用。
        /// </summary>
        public double baseValue;

        /// <summary>
        /// 是否需要平滑。
        /// </summary>
        public int smoothMethod;

        /// <summary>
        /// 平滑度，平滑级别值从0～常数，值越大，过渡越光滑，但消耗的计算时间越多。
        /// </summary>
        public int smoothness;

        /// <summary>
        /// 是否快速提取等值线。快速提取在生成等值线的过程中将删除平淡的边界，也可以删除分析中含有噪声的数据，可用于比较好的提取出概况的等值线。
        /// </summary>
        public bool useFastMethod;

        /// <summary>
        /// 结果等值线数据集的名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否保存为 Cad 类型的数据集，一般情况下，保存为线数据集，SuperMap iServer 在做 REST 服务时，
        /// 如果保存为标准 GIS 类型的数据集，将导致裁剪后的等值线线段不闭合，因此在服务中 SaveDatasetAsCad 属性
        /// 应设置为 true。 SaveDatasetAsCad 为 false 会产生应用程序错误。
        /// </summary>
        public bool saveDatasetAsCad;

        /// <summary>
        /// 是否覆盖同名的结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        /// <summary>
        /// 需要提取的等值线的强度值数组。
        /// </summary>
        public double[] intervals;

        /// <summary>
        /// 进行等值线提取的区域面对象。
        /// </summary>
        public Geometry clipRegion;

        /// <summary>
        ///  是否使用固定强度值数组进行提取,如果使用固定强度值进行提取，则 Interval 与 BaseValue 将不起作 用。
        /// </summary>
        public bool useIntervals;

        /// <summary>
        /// 是否将结果保存到数据集
        /// </summary>
        public bool saveResultToDataset = true;

        #region  类型转换
        /// <summary>
        /// 转换为 JSIsoLineParam 
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static IsoLineParam ConvertFrom(SuperMap.IS.Utility.IsoLineParam objectR)
        {
            // A null source gives null. Otherwise every field is copied, the smoothing method
            // becomes an int and clipRegion goes through Geometry.ConvertFrom.
            if (objectR == null)
            {
                return null;
            }
            IsoLineParam jso = new IsoLineParam();
            jso.interval = objectR.Interval;
            jso.baseValue = objectR.BaseValue;
            // The SmoothMethod enum travels as its int.
            jso.smoothMethod = (int)objectR.SmoothMethod;
            jso.smoothness = objectR.Smoothness;
            jso.useFastMethod = objectR.UseFastMethod;
            // Overwrites the true that saveResultToDataset starts with, so the source's value is
            // the one kept.
            jso.saveResultToDataset = objectR.SaveResultToDataset;
            jso.resultDataset = objectR.ResultDataset;
            jso.saveDatasetAsCad = objectR.SaveDatasetAsCad;
            jso.overwriteIfExists = objectR.OverwriteIfExists;
            // The intervals array reference is assigned as it is; no element-by-element copy is
            // made here, unlike in RemapTable.
            jso.intervals = objectR.Intervals;
            jso.useIntervals = objectR.UseIntervals;
            // No null test guards this call, unlike in GridClipParam, so a null ClipRegion is
            // passed to Geometry.ConvertFrom as it is.
            jso.clipRegion = Geometry.ConvertFrom(objectR.ClipRegion);

            return jso;
        }

        /// <summary>
        /// 转换为后台类 
        /// </summary>
        /// <param name="objectJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.IsoLineParam ConvertTo(IsoLineParam objectJ)
        {
            // A null input gives null. Otherwise useIntervals picks the Utility constructor, and
            // every property is then assigned from objectJ.
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.IsoLineParam objectR = null;
            // When true, the constructor takes the base value and the intervals array; when false,
            // it takes the single interval. E.g. useIntervals true with baseValue 0 and intervals
            // {10, 20} calls the two-argument form; false with interval 5 calls the one-argument
            // form.
            if (objectJ.useIntervals)
            {
                objectR = new SuperMap.IS.Utility.IsoLineParam(objectJ.baseValue, objectJ.intervals);
            }
            else
            {
                objectR = new SuperMap.IS.Utility.IsoLineParam(objectJ.interval);
            }
            // Whichever constructor ran, BaseValue, Interval, UseIntervals and Intervals are all
            // assigned again from objectJ in the lines from here on.
            objectR.BaseValue = objectJ.baseValue;
            objectR.Interval = objectJ.interval;
            // Cast back to SmoothMethod without a range check.
            objectR.SmoothMethod = (SuperMap.IS.Utility.SmoothMethod)objectJ.smoothMethod;
            objectR.Smoothness = objectJ.smoothness;
            objectR.UseFastMethod = objectJ.useFastMethod;
            objectR.SaveResultToDataset = objectJ.saveResultToDataset;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.SaveDatasetAsCad = objectJ.saveDatasetAsCad;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            objectR.UseIntervals = objectJ.useIntervals;
            // The same array reference is assigned, as in ConvertFrom.
            objectR.Intervals = objectJ.intervals;
            // clipRegion goes to Geometry.ConvertTo even when it is null.
            objectR.ClipRegion = Geometry.ConvertTo(objectJ.clipRegion);
            return objectR;
        }
        #endregion
    }

    /// <summary>
    /// 等值线提取结果类。
    /// </summary>
    public sealed class IsoLineResult
    {
        /// <summary>
        /// 执行状态，如果为 true，则插值成功；false - 表示插值失败。
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string message;

        /// <summary>
        /// 实体集，包含所有的等值线实体，等值点实体和等值区域实体。
        /// </summary>
        public Entity[] isoLines;

        /// <summary>
        /// 保存等值线实体结果集的数据集名称。
        /// </summary>
        public string isoLineDataset;

        #region  类型转换
        /// <summary>
        /// 转换为 JSIsoLineResult 
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static IsoLineResult ConvertFrom(SuperMap.IS.Utility.IsoLineResult objectR)
        {
            // A null source gives null; the isoline entities are converted one by one into a new
            // array.
            if (objectR == null)
            {
                return null;
            }

            IsoLineResult jso = new IsoLineResult();
            jso.succeed = objectR.Succeed;
            jso.message = objectR.Message;
            // A null IsoLines leaves isoLines null. Otherwise the array keeps the same length and
            // order, e.g. three entities become isoLines[0..2] via Entity.ConvertFrom.
            if (objectR.IsoLines != null)
            {
                jso.isoLines = new Entity[objectR.IsoLines.Length];
                for (int i = 0; i < objectR.IsoLines.Length; i++)
                {
                    // Each element is handed to Entity.ConvertFrom as it is, at the same index.
                    jso.isoLines[i] = Entity.ConvertFrom(objectR.IsoLines[i]);
                }
            }
            jso.isoLineDataset = objectR.IsoLineDataset;

            return jso;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="objectJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.IsoLineResult ConvertTo(IsoLineResult objectJ)
        {
            // A null input gives null back.
            if (objectJ == null)
            {
                return null;
            }

            // The constructor takes succeed, isoLineDataset and message in that order;
            // isoLineDataset fills the position that resultDataset takes in the other result
            // constructors.
            SuperMap.IS.Utility.IsoLineResult objectR = new SuperMap.IS.Utility.IsoLineResult(objectJ.succeed, objectJ.isoLineDataset, objectJ.message);
            // IsoLines is given a new array only when isoLines is present, with each Entity
            // converted at the same index.
            if (objectJ.isoLines != null)
            {
                objectR.IsoLines = new SuperMap.IS.Utility.Entity[objectJ.isoLines.Length];
                for (int i = 0; i < objectJ.isoLines.Length; i++)
                {
                    objectR.IsoLines[i] = Entity.ConvertTo(objectJ.isoLines[i]);
                }
            }

            return objectR;
        }
        #endregion
    }
    /// <summary>
    /// 关联查询表信息类,用于关联查询设置参数中。该类设置需要关联查询的属性数据表。
    /// </summary>
    public class RelQueryTableInfo
    {

        /// <summary>
        /// 关联方式。
        /// </summary>
        public int joinType;

        /// <summary>
        /// 关联过滤条件，即 SQL 语句的 where 条件部分。
        /// </summary>
        public string searchCondition;

        /// <summary>
        /// 要关联的属性表名称。
        /// </summary>
        public string tableName;

        #region  类型转换
        /// <summary>
        /// 转换为 JSRelQueryTableInfo 
        /// </summary>
        /// <param name="rtR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.RelQueryTableInfo ConvertFrom(
                                             SuperMap.IS.Utility.RelQueryTableInfo rtR)
        {
            // A null source gives null; otherwise three fields are copied, with JoinType as an
            // int.
            if (rtR == null)
            {
                return null;
            }

            SuperMap.IS.JavaScript.RelQueryTableInfo jsrq = new SuperMap.IS.JavaScript.RelQueryTableInfo();
            // JoinType is stored as its int.
            jsrq.joinType = (int)rtR.JoinType;
            // The where-clause text is copied verbatim in both directions.
            jsrq.searchCondition = rtR.SearchCondition;
            jsrq.tableName = rtR.TableName;

            return jsrq;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="rtJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.RelQueryTableInfo ConvertTo(
                                SuperMap.IS.JavaScript.RelQueryTableInfo rtJ)
        {
            // Reverse copy of the same three fields.
            if (rtJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.RelQueryTableInfo rr = new SuperMap.IS.Utility.RelQueryTableInfo();
            // Cast back to JoinType without a check.
            rr.JoinType = (SuperMap.IS.Utility.JoinType)rtJ.joinType;
            rr.SearchCondition = rtJ.searchCondition;
            rr.TableName = rtJ.tableName;

            return rr;
        }
        #endregion
    }

    /// <summary>
    /// 栅格裁剪分析参数类 
    /// </summary>
    public class GridClipParam
    {
        /// <summary>
        /// 待裁剪栅格数据集名称。
        /// </summary>
        public string dataset;

        /// <summary>
        /// 用来裁剪栅格数据集的几何对象。
        /// </summary>
        public Geometry clipRegion;

        /// <summary>
        /// 栅格裁剪后区域外或区域内部的栅格单元赋值的背景值。
        /// </summary>
        public int backValue;

        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖已有结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        /// <summary>
        /// 裁剪区域的取值方式，true：在裁剪区域范围内裁剪，false：在裁剪区域范围外裁剪。
        /// </summary>
        public bool clipInRegion;

        #region  类型转换
        /// <summary>
        /// 转换为 JSGridClipParam 
        /// </summary>
        /// <param name="gpR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.GridClipParam ConvertFrom(
                                             SuperMap.IS.Utility.GridClipParam gpR)
        {
            // A null source gives null; otherwise six fields are copied, with clipRegion converted
            // only when present.
            if (gpR == null)
            {
                return null;
            }

            SuperMap.IS.JavaScript.GridClipParam jsrp = new SuperMap.IS.JavaScript.GridClipParam();
            jsrp.dataset = gpR.Dataset;
            // A null ClipRegion leaves clipRegion null instead of calling Geometry.ConvertFrom,
            // unlike the isoline and isoregion parameter classes.
            if (gpR.ClipRegion != null)
            {
                jsrp.clipRegion = Geometry.ConvertFrom(gpR.ClipRegion);
            }
            // backValue is an int on both sides and is copied directly.
            jsrp.backValue = gpR.BackValue;
            jsrp.resultDataset = gpR.ResultDataset;
            jsrp.overwriteIfExists = gpR.OverwriteIfExists;
            jsrp.clipInRegion = gpR.ClipInRegion;

            return jsrp;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="gpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.GridClipParam ConvertTo(
            SuperMap.IS.JavaScript.GridClipParam gpJ)
        {
            // Reverse copy of the same six fields.
            if (gpJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.GridClipParam rpR = new SuperMap.IS.Utility.GridClipParam();
            rpR.Dataset = gpJ.dataset;
            // Geometry.ConvertTo runs only for a present region; otherwise ClipRegion keeps what
            // the new Utility object set.
            if (gpJ.clipRegion != null)
            {
                rpR.ClipRegion = Geometry.ConvertTo(gpJ.clipRegion);
            }
            rpR.BackValue = gpJ.backValue;
            rpR.ResultDataset = gpJ.resultDataset;
            rpR.OverwriteIfExists = gpJ.overwriteIfExists;
            rpR.ClipInRegion = gpJ.clipInRegion;

            return rpR;
        }
        #endregion
    }

    /// <summary>
    /// 栅格裁剪分析返回结果
    /// </summary>
    public class GridClipResult
    {
        /// <summary>
        /// 栅格裁剪分析结果成功或失败 
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 栅格裁剪分析的结果栅格数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 返回错误信息
        /// </summary>
        public string message;

        #region  类型转换
        /// <summary>
        /// 转换为 JSGridClipResult 
        /// </summary>
        /// <param name="gaR"></param>
        /// <returns></returns>
        public static GridClipResult ConvertFrom(SuperMap.IS.Utility.GridClipResult gaR)
        {
            // Three one-to-one copies from the Utility result.
            if (gaR == null)
            {
                return null;
            }

            GridClipResult gaJ = new GridClipResult();
            gaJ.succeed = gaR.Succeed;
            gaJ.resultDataset = gaR.ResultDataset;
            gaJ.message = gaR.Message;

            return gaJ;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="gaJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.GridClipResult ConvertTo(GridClipResult gaJ)
        {
            if (gaJ == null)
            {
                return null;
            }

            // Built through the Utility constructor (succeed, resultDataset, message).
            SuperMap.IS.Utility.GridClipResult gaR = new SuperMap.IS.Utility.GridClipResult(gaJ.succeed, gaJ.resultDataset, gaJ.message);

            return gaR;
        }
        #endregion
    }

    /// <summary>
    /// 交通换乘参数设置类 
    /// </summary>
    public class BusSolutionParam
    {
        /// <summary>
        /// 每个交通换乘方案的换乘次数。
        /// </summary>
        public int transferTimes;

        /// <summary>
        /// 设置是否最多返回 TransferTimes 次换乘的方案。 
        /// </summary>
        public bool most;

        /// <summary>
        /// 期望返回换乘方案的数量。
        /// </summary>
        public int expected;

        /// <summary>
        /// 返回换乘方案的排序方式，不支持 PASSENGERFLOWS 方式。
        /// </summary>
        public int orderMode;

        /// <summary>
        /// 是否需要返回换乘方案经过的网点。
        /// </summary>
        public bool returnPoints;

        #region  类型转换
        /// <summary>
        /// 转换为 JSBusSolutionParam 
        /// </summary>
        /// <param name="bpR"></param>
        /// <returns></returns>
        public static SuperMap.IS.JavaScript.BusSolutionParam ConvertFrom(
                                             SuperMap.IS.Utility.BusSolutionParam bpR)
        {
            // A null source gives null; otherwise five fields are copied, with OrderMode as an
            // int.
            if (bpR == null)
            {
                return null;
            }

            SuperMap.IS.JavaScript.BusSolutionParam jsbp = new SuperMap.IS.JavaScript.BusSolutionParam();
            jsbp.transferTimes = bpR.TransferTimes;
            jsbp.most = bpR.Most;
            jsbp.expected = bpR.Expected;
            // BusSolutionOrderMode travels as its int.
            jsbp.orderMode = (int)bpR.OrderMode;
            jsbp.returnPoints = bpR.ReturnPoints;

            return jsbp;
        }

        /// <summary>
        /// 转换为后台类
        /// </summary>
        /// <param name="bpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.BusSolutionParam ConvertTo(
            SuperMap.IS.JavaScript.BusSolutionParam bpJ)
        {
            // Reverse copy of the same five fields.
            if (bpJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.BusSolutionParam rpR = new SuperMap.IS.Utility.BusSolutionParam();
            rpR.TransferTimes = bpJ.transferTimes;
            rpR.Most = bpJ.most;
            rpR.Expected = bpJ.expected;
            // Cast back to BusSolutionOrderMode without a check, so any int reaches the Utility
            // object.
            rpR.OrderMode = (SuperMap.IS.Utility.BusSolutionOrderMode)bpJ.orderMode;
            rpR.ReturnPoints = bpJ.returnPoints;

            return rpR;
        }
        #endregion
    }

    /// <summary>
    /// 等值面提取参数类。
    /// </summary>
    public sealed class IsoRegionParam
    {
        /// <summary>
        /// 用于提取等值面的栅格数据集名称。
        /// </summary>
        public string gridDataset;

        /// <summary>
        /// 等值间距，等值线按此间距生成，此时 Intervals 属性将不起作用。
        /// </summary>
        public double interval;

        /// <summary>
        /// 基准值，从该值开始根据等值间距提取等值线，此时 Intervals 属性将不起作用。
        /// </summary>
        public double baseValue;

        /// <summary>
        /// 是否需要平滑。
        /// </summary>
        public int smoothMethod;

        /// <summary>
        /// 平滑度，平滑级别值从0～常数，值越大，过渡越光滑，但消耗的计算时间越多。
        /// </summary>
        public int smoothness;

        /// <summary>
        /// 结果等值线数据集的名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 是否覆盖同名的结果数据集。
        /// </summary>
        public bool overwriteIfExists;

        /// <summary>
        /// 精度设定。
        /// </summary>
        public double tolerance;

        /// <summary>
        /// 进行等值线提取的区域面对象。
        /// </summary>
        public Geometry clipRegion;

        /// <summary>
        /// 需要提取的等值线的强度值数组。
        /// </summary>
        public double[] intervals;

        /// <summary>
        /// 是否使用固定强度值数组进行提取,如果使用固定强度值进行提取，则 Interval 与 BaseValue 将不起作用。
        /// </summary>
        public bool useIntervals;

        /// <summary>
        /// 是否将结果保存到数据集
        /// </summary>
        public bool saveResultToDataset = true;

        #region  类型转换
        /// <summary>
        /// 转换为 JSIsoRegionParam 
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static IsoRegionParam ConvertFrom(SuperMap.IS.Utility.IsoRegionParam objectR)
        {
            // A null source gives null. Otherwise every field is copied, the smoothing method
            // becomes an int and clipRegion goes to Geometry.ConvertFrom with no null test here.
            if (objectR == null)
            {
                return null;
            }
            IsoRegionParam jsio = new IsoRegionParam();
            jsio.gridDataset = objectR.GridDataset;
            jsio.interval = objectR.Interval;
            jsio.baseValue = objectR.BaseValue;
            // SmoothMethod is stored as its int.
            jsio.smoothMethod = (int)objectR.SmoothMethod;
            jsio.smoothness = objectR.Smoothness;
            jsio.resultDataset = objectR.ResultDataset;
            jsio.overwriteIfExists = objectR.OverwriteIfExists;
            jsio.tolerance = objectR.Tolerance;
            jsio.clipRegion = Geometry.ConvertFrom(objectR.ClipRegion);
            // The intervals array reference is assigned as it is, not copied element by element.
            jsio.intervals = objectR.Intervals;
            jsio.useIntervals = objectR.UseIntervals;
            // Overwrites the initializer's true with the source value.
            jsio.saveResultToDataset = objectR.SaveResultToDataset;

            return jsio;
        }

        /// <summary>
        /// 转换为后台类 
        /// </summary>
        /// <param name="objectJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.IsoRegionParam ConvertTo(IsoRegionParam objectJ)
        {
            // Unlike IsoLineParam.ConvertTo, one parameterless constructor is used whatever
            // useIntervals is, and both the interval pair and the intervals array are assigned.
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.IsoRegionParam objectR = new SuperMap.IS.Utility.IsoRegionParam();
            objectR.GridDataset = objectJ.gridDataset;
            objectR.Interval = objectJ.interval;
            objectR.BaseValue = objectJ.baseValue;
            // Cast back to SmoothMethod without a check.
            objectR.SmoothMethod = (SuperMap.IS.Utility.SmoothMethod)objectJ.smoothMethod;
            objectR.Smoothness = objectJ.smoothness;
            objectR.ResultDataset = objectJ.resultDataset;
            objectR.OverwriteIfExists = objectJ.overwriteIfExists;
            objectR.Tolerance = objectJ.tolerance;
            // clipRegion is passed to Geometry.ConvertTo even when it is null.
            objectR.ClipRegion = Geometry.ConvertTo(objectJ.clipRegion);
            objectR.UseIntervals = objectJ.useIntervals;
            objectR.Intervals = objectJ.intervals;
            objectR.SaveResultToDataset = objectJ.saveResultToDataset;

            return objectR;
        }
        #endregion
    }

    /// <summary>
    /// 等值面提取结果类。
    /// </summary>
    public sealed class IsoRegionResult
    {
        /// <summary>
        /// 执行状态，如果为 true，则插值成功；false - 表示插值失败。
        /// </summary>
        public bool succeed;

        /// <summary>
        /// 生成的结果数据集名称。
        /// </summary>
        public string resultDataset;

        /// <summary>
        /// 等值区对象数组。
        /// </summary>
        public Entity[] isoRegions;

        /// <summary>
        /// 错误信息。
        /// </summary>
        public string message;

        #region  类型转换
        /// <summary>
        /// 转换为 JSIsoRegionResult 
        /// </summary>
        /// <param name="objectR"></param>
        /// <returns></returns>
        public static IsoRegionResult ConvertFrom(SuperMap.IS.Utility.IsoRegionResult objectR)
        {
            // A null source gives null; the region entities become a new array, converted one by
            // one.
            if (objectR == null)
            {
                return null;
            }

            IsoRegionResult jso = new IsoRegionResult();
            jso.succeed = objectR.Succeed;
            jso.resultDataset = objectR.ResultDataset;
            jso.message = objectR.Message;
            // A null IsoRegions leaves isoRegions null. Otherwise order is kept, e.g. two entities
            // become isoRegions[0] and isoRegions[1] via Entity.ConvertFrom.
            if (objectR.IsoRegions != null)
            {
                jso.isoRegions = new Entity[objectR.IsoRegions.Length];
                for (int i = 0; i < objectR.IsoRegions.Length; i++)
                {
                    jso.isoRegions[i] = Entity.ConvertFrom(objectR.IsoRegions[i]);
                }
            }

            return jso;
        }

        #endregion
    }

    /// <summary>
    /// Describes a datasource: numeric id, name, alias, coordinate system, its datasets and an
    /// engine type held as an int. The datasets are an array here and a List on the Utility side.
    /// </summary>
    public class Datasource
    {
        /// <summary>
        /// Copied to and from the Utility ID property.
        /// </summary>
        public int id;
        public string name;
        public string alias;
        /// <summary>
        /// Converted by MapCoordsSys in both directions; stays null when the source has none.
        /// </summary>
        public MapCoordsSys coordsSys;
        /// <summary>
        /// Null when the source collection is null or empty, so ConvertFrom never produces a
        /// zero-length array here.
        /// </summary>
        public Dataset[] datasets;
        /// <summary>
        /// Integer form of the Utility DataEngineType, cast in both directions.
        /// </summary>
        public int engineType;

        #region  类型转换
        /// <summary>
        /// 后台类->JS类型
        /// </summary>
        /// <param name="dsR"></param>
        /// <returns></returns>
        public static Datasource ConvertFrom(SuperMap.IS.Utility.Datasource dsR)
        {
            // A null source gives null; a non-empty Datasets collection becomes an array with the
            // same count and enumeration order.
            if (dsR == null)
            {
                return null;
            }
            Datasource dsJ = new Datasource();
            dsJ.id = dsR.ID;
            dsJ.name = dsR.Name;
            dsJ.alias = dsR.Alias;
            if (dsR.CoordsSys != null)
            {
                dsJ.coordsSys = JavaScript.MapCoordsSys.ConvertFrom(dsR.CoordsSys);
            }

            // The Count > 0 test means an empty collection yields null datasets, the same as a
            // null one.
            if (dsR.Datasets != null&&dsR.Datasets.Count>0)
            {
                dsJ.datasets = new JavaScript.Dataset[dsR.Datasets.Count];
                // foreach gives no index, so i advances by one per item to fill positions 0 to
                // Count-1; e.g. three datasets are written to datasets[0], [1] and [2].
                int i=0;
                foreach (SuperMap.IS.Utility.Dataset dataset in dsR.Datasets)
                {
                  dsJ.datasets[i] =  JavaScript.Dataset.ConvertFrom(dataset);
                  i++;
                }

                
            }
            // EngineType is stored as its int.
            dsJ.engineType = (int)dsR.EngineType;

            return dsJ;
        }


        /// <summary>
        /// JS类型->后台类
        /// </summary>
        /// <param name="dsJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.Datasource ConvertTo(Datasource dsJ)
        {
            // A null input gives null; a non-empty datasets array becomes a new List built in
            // array order.
            if (dsJ == null)
            {
                return null;
            }

            SuperMap.IS.Utility.Datasource dsR = new SuperMap.IS.Utility.Datasource();
            dsR.ID = dsJ.id;
            dsR.Name = dsJ.name;
            dsR.Alias = dsJ.alias;
            if (dsJ.coordsSys != null)
            {
                dsR.CoordsSys = JavaScript.MapCoordsSys.ConvertTo(dsJ.coordsSys);
            }

            // A null or zero-length datasets array leaves Datasets as the new Utility object set
            // it; only a non-empty array creates a List.
            if (dsJ.datasets != null && dsJ.datasets.Length>0)
            {
                dsR.Datasets = new System.Collections.Generic.List<SuperMap.IS.Utility.Dataset>();
                SuperMap.IS.Utility.Dataset sid;
                foreach (JavaScript.Dataset ds in dsJ.datasets)
                {
                    // Each element goes through Dataset.ConvertTo and is appended, so list order
                    // matches array order.
                    sid = JavaScript.Dataset.ConvertTo(ds);
                    dsR.Datasets.Add(sid);
     
                }
            }
            // Cast back to DataEngineType without a range check.
            dsR.EngineType = (SuperMap.IS.Utility.DataEngineType)dsJ.engineType;

            return dsR;
        }
        #endregion
    }
}
