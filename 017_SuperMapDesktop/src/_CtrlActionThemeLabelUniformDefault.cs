/*
 * Builds a uniform-style label theme for the first vector layer that _ThemeLabelToolkit finds
 * among the active map's label layers. It then adds the theme as a layer and opens its property
 * dialog. MakeDefaultThemeLabel takes the label field from GetDefaultLabelField, applied to the
 * layer's joined fields, and takes the text style from GetDefaultTextStyle. Enable runs the same
 * layer lookup as Run, so the command is available only when that lookup returns a layer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.UI;
using SuperMap.Desktop.Controls;

namespace SuperMap.Desktop
{
    internal class _CtrlActionThemeLabelUniformDefault : CtrlAction
    {

        /// <summary>
        /// 构造默认的标注专题图
        /// </summary>
        public _CtrlActionThemeLabelUniformDefault()
        {
        }

        public _CtrlActionThemeLabelUniformDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Labels follow the line only for Line datasets, while flow and labelling of small
        /// features are turned on for every dataset type. Returns null if an exception occurs
        /// before the ThemeLabel is created; otherwise it returns the theme as configured up to any
        /// failure.
        /// </summary>
        public SuperMap.Mapping.ThemeLabel MakeDefaultThemeLabel(SuperMap.Mapping.Layer layer, FunctionID funID)
        {
            ThemeLabel themeLabel = null;
            try
            {
                // 选择合适的标注字段
                List<string> joinFieldNames = CommonToolkit.RecordsetWrap.GetJoinFieldNames(layer);
                List<FieldInfo> joinFieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(layer);
                string strLabelField = _ThemeLabelToolkit.GetDefaultLabelField(joinFieldInfos, joinFieldNames);
                // 根据动态分配的标注字段生产一个标注专题图
                themeLabel = new ThemeLabel();
                themeLabel.LabelExpression = strLabelField;
                //统一风格label专题图
                themeLabel.UniformStyle = _ThemeLabelToolkit.GetDefaultTextStyle(layer);

                if ((layer.Dataset as DatasetVector).Type == DatasetType.Line)
                {
                    themeLabel.IsAlongLine = true;
                }
                else
                {
                    themeLabel.IsAlongLine = false;
                }

                themeLabel.IsFlowEnabled = true; // 允许流动
                themeLabel.IsSmallGeometryLabeled = true; // 标注较小地物
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            return themeLabel;
        }

        /// <summary>
        /// 构造专题图并执行显示
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is reported as run and started before the work. FunctionFailed is reported
                // only when no label theme is produced, while exceptions are only logged.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ThemeLabelUniformDefault);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ThemeLabelUniformDefault);

                // 首先考虑第一个矢量图层
                IFormMap formMap = Application.ActiveForm as IFormMap;

                SuperMap.Mapping.Layer layerDefault = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap);
                ThemeLabel tLabel = MakeDefaultThemeLabel(layerDefault, FunctionID.ThemeLabelUniformDefault);
                if (tLabel != null)
                {
                    // 执行构造并显示
                    Layer layer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layerDefault, tLabel, FunctionID.ThemeLabelUniformDefault);

                    // The theme layer gets a QueryParameter built from the source layer's display
                    // filter, so both layers show the same features.
                    layer.DisplayFilter = new QueryParameter(layerDefault.DisplayFilter);
                    formMap.MapControl.Map.Refresh();

                    // 显示专题图属性对话框
                    _ThemeToolkit.ShowThemeProperty(formMap, layer, FunctionID.ThemeLabelUniformDefault);


                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ThemeLabelUniformDefault);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ThemeLabelUniformDefault);
            }
        }

        /// <summary>
        /// 使能函数
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool found = false;

            try
            {
                // 首先考虑第一个矢量图层
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // When the active form is not a map, formMap is null and is passed to the toolkit
                // as is; any exception raised leaves found false.
                found = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap) != null;
            }
            catch
            {

            }

            return found;
        }

    }
}
