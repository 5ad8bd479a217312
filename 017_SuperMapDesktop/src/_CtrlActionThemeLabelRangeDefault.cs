/*
 * Builds a default label theme split into ranges over the source layer's ID field and adds it to
 * the active map as a new theme layer. Run takes the first vector-dataset layer from the active
 * label layers, builds the theme through MakeDefaultThemeLabel, adds it with _ThemeToolkit, copies
 * the source display filter, refreshes and opens the property window. Enable uses the same layer
 * lookup, and the range settings are static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.UI;

using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 使用分段统计法单值专题标签菜单项
    /// </summary>
    class _CtrlActionThemeLabelRangeDefault : CtrlAction
    {
        /// <summary>
        /// Being static, these values apply to every instance and every call of
        /// MakeDefaultThemeLabel; with EqualInterval and 6 the ID value span is cut into six
        /// equal-width segments.
        /// </summary>
        static RangeMode g_defaultRangeMethod = RangeMode.EqualInterval;    //使用“分段统计”和“平均值-标准差”分级方法需要设置的字段。默认为分段统计
        static int g_defaultRangeCount = 6;  //使用“分段统计”和“平均值-标准差”分级方法需要设置的字段。默认为6

        /// <summary>
        /// 初始化_CtrlActionThemeLabelRangeDefault类的新实例。
        /// </summary>
        public _CtrlActionThemeLabelRangeDefault()
        {

        }

        /// <summary>
        /// 初始化_CtrlActionThemeLabelRangeDefault类的新实例，通过类实例的控制参数进行设置。
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionThemeLabelRangeDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// 根据图层生成默认的分段标签专题图
        /// </summary>
        /// <param name="layer">专题图所基于的图层</param>
        /// <param name="funID">功能标识</param>
        /// <returns>生成的标签专题图，失败时返回null</returns>
        public ThemeLabel MakeDefaultThemeLabel(Layer layer, FunctionID funID)
        {
            ThemeLabel themeLabel = null;
            try
            {
                // If the dataset is not a DatasetVector the cast gives null, a later dereference
                // throws, and the catch below reports it.
                DatasetVector datasetVector = layer.Dataset as DatasetVector;
                List<FieldInfo> fieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(layer);
                List<string> fieldNames = CommonToolkit.RecordsetWrap.GetJoinFieldNames(layer);
                string labelExpression = _ThemeLabelToolkit.GetDefaultLabelField(fieldInfos, fieldNames);
                string idFieldName = datasetVector.FieldInfos.GetFieldNameBySign(FieldSign.ID);
                // The range field is qualified with the dataset name, e.g. dataset Roads with ID
                // field ID gives Roads.ID.
                string rangeExpression = datasetVector.Name + "." + idFieldName;
                JoinItems joinItems = CommonToolkit.LayerWrap.GetJoinItems(layer);
                themeLabel = ThemeLabel.MakeDefault(datasetVector, rangeExpression, g_defaultRangeMethod, g_defaultRangeCount, ColorGradientType.YellowRed, joinItems);
                if (themeLabel != null)
                {
                    //使用图层默认的文本风格
                    TextStyle defaultTextStyle = _ThemeLabelToolkit.GetDefaultTextStyle(layer);
                    // Only font name, height and width are copied from the layer's default text
                    // style, so every item keeps the other style values MakeDefault gave it.
                    for (int i = 0; i < themeLabel.Count; i++)
                    {
                        themeLabel[i].Style.FontName = defaultTextStyle.FontName;
                        themeLabel[i].Style.FontHeight = defaultTextStyle.FontHeight;
                        themeLabel[i].Style.FontWidth = defaultTextStyle.FontWidth;
                    }
                    // Labels follow the line only for line datasets; other types get false.
                    themeLabel.IsAlongLine = datasetVector.Type == DatasetType.Line;
                    themeLabel.LabelExpression = labelExpression;
                    themeLabel.IsFlowEnabled = true;
                    themeLabel.IsSmallGeometryLabeled = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported under the caller's function ID instead of thrown; themeLabel
                // keeps whatever value it had when the exception occurred.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return themeLabel;
        }

        /// <summary>
        /// 执行菜单项,事件代码
        /// </summary>
        public override void Run()
        {
            try
            {
                // The function is recorded as run and started before any work, and FunctionFailed
                // marks it when no theme comes back.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DEFAULT_LABEL_RANGE);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DEFAULT_LABEL_RANGE);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer themeEnteredLayer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap);

                // A null layer makes MakeDefaultThemeLabel report the dereference error and return
                // null, which leads to FunctionFailed.
                ThemeLabel defaultThemeLabel = MakeDefaultThemeLabel(themeEnteredLayer, FunctionID.DEFAULT_LABEL_RANGE);
                if (defaultThemeLabel != null)
                {
                    // The new theme layer then receives a QueryParameter built from the source
                    // layer's display filter, so both show the same records.
                    Layer labelNewLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, themeEnteredLayer, defaultThemeLabel, FunctionID.DEFAULT_LABEL_RANGE);

                    //set layers' QueryParameter to newLayer
                    labelNewLayer.DisplayFilter = new QueryParameter(themeEnteredLayer.DisplayFilter);

                    formMap.MapControl.Map.Refresh();

                    //弹出标签专题图属性窗口
                    _ThemeToolkit.ShowThemeProperty(formMap, labelNewLayer, FunctionID.DEFAULT_LABEL_RANGE);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DEFAULT_LABEL_RANGE);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DEFAULT_LABEL_RANGE);
            }

        }

        /// <summary>
        /// 返回值设置菜单项状态
        /// </summary>
        /// <returns>返回是否允许被执行菜单项命令</returns>
        public override bool Enable()
        {
            bool cEnable = false;
            try
            {

                // Any exception from the lookup leaves the item disabled.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(Application.ActiveForm as IFormMap);
                cEnable = layer != null;
            }
            catch
            {
            }
            return cEnable;

        }
    }
}
