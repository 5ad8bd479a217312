/*
 * Command that creates a label theme layer with default mixed text styles for the first vector
 * layer among the active label layers. Run finds that layer, builds the theme with
 * MakeDefaultThemeLabel, adds it to the map, copies the source layer's display filter, refreshes
 * and shows the theme properties. Enable is true only when such a layer can be found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionThemeLabelMixedDefault : CtrlAction
    {
        public _CtrlActionThemeLabelMixedDefault()
        {

        }

        public _CtrlActionThemeLabelMixedDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        /// <summary>
        /// Builds a label theme for the given layer. The label expression is picked from the
        /// layer's joined field names and infos, and four rainbow-coloured variants of the layer's
        /// default text style form a uniform mixed style. It returns null, after logging under
        /// funID, if any step throws.
        /// </summary>
        public ThemeLabel MakeDefaultThemeLabel(Layer layer, FunctionID funID)
        {
            ThemeLabel themeLabel = null;
            try
            {
                //获取地图窗口的预设表达式,所有字段
                List<string> fieldCaptions = CommonToolkit.RecordsetWrap.GetJoinFieldNames(layer);
                List<FieldInfo> fieldInfos = CommonToolkit.RecordsetWrap.GetJoinFieldInfos(layer);
                string expression = _ThemeLabelToolkit.GetDefaultLabelField(fieldInfos, fieldCaptions);

                themeLabel = new ThemeLabel();
                themeLabel.LabelExpression = expression;

                MixedTextStyle uniformMixedStyle = new MixedTextStyle();
                uniformMixedStyle.DefaultStyle = _ThemeLabelToolkit.GetDefaultTextStyle(layer);
                uniformMixedStyle.IsSeparatorEnabled = false;
                // The four split indexes match the four text styles assigned below.
                uniformMixedStyle.SplitIndexes = new int[] { 1, 3, 7, int.MaxValue };
                // Four gradient colours are made, one for each text style.
                Colors colors = Colors.MakeGradient(4, ColorGradientType.Rainbow, false);
                // Each style gets its own TextStyle built from a fresh default style, and the only
                // thing that differs among them is the ForeColor set next.
                TextStyle[] textStyles = new TextStyle[] {	new TextStyle(_ThemeLabelToolkit.GetDefaultTextStyle(layer)), new TextStyle(_ThemeLabelToolkit.GetDefaultTextStyle(layer)), 
															new TextStyle(_ThemeLabelToolkit.GetDefaultTextStyle(layer)), new TextStyle(_ThemeLabelToolkit.GetDefaultTextStyle(layer)) };
                textStyles[0].ForeColor = colors[0];
                textStyles[1].ForeColor = colors[1];
                textStyles[2].ForeColor = colors[2];
                textStyles[3].ForeColor = colors[3];
                uniformMixedStyle.Styles = textStyles;
                themeLabel.UniformMixedStyle = uniformMixedStyle;

                // The cast assumes the layer's dataset is a vector dataset. Line datasets are
                // labelled along the line, and every other type is not.
                if (((DatasetVector)layer.Dataset).Type == DatasetType.Line)
                {
                    themeLabel.IsAlongLine = true;
                }
                else
                {
                    themeLabel.IsAlongLine = false;
                }
            
                //设置允许标签流动
                themeLabel.IsFlowEnabled = true;
                //允许小地物标注
                themeLabel.IsSmallGeometryLabeled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }

            // A null result tells Run that building the theme failed.
            return themeLabel;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun((FunctionID)348931);
                Application.ActiveApplication.UserInfoManage.FunctionStart((FunctionID)348931);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // This is the same lookup that Enable uses, so a null layer here only occurs if
                // the active form changed in between.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap);
                ThemeLabel themeLabel = MakeDefaultThemeLabel(layer, (FunctionID)348931);
                if (themeLabel != null)
                {
                    // The new theme layer is added to the active map and is based on the source
                    // layer and the theme built above.
                    Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, themeLabel, (FunctionID)348931);
                    //使标签专题图复制源图层的显示过滤条件
                    themeLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                    //否则不刷新不行
                    formMap.MapControl.Map.Refresh();
                    // The properties panel for the new layer is opened once the layer is in the
                    // map and refreshed.
                    _ThemeToolkit.ShowThemeProperty(formMap, themeLayer, (FunctionID)348931);
                }
                else
                {
                    // When MakeDefaultThemeLabel returns null, the started function is marked as
                    // failed. Its exception has already been logged.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed((FunctionID)348931);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, (FunctionID)348931);
            }
        }

        public override bool Enable()
        {
            bool enble = false;

            try
            {
                // Any exception during the lookup is swallowed and leaves the command disabled.
                enble = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(Application.ActiveForm as IFormMap) != null;
            }
            catch
            {
                ;
            }

            return enble;
        }
    }
}
