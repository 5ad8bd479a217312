/*
 * Builds a default matrix label theme for the first vector layer among the active label layers and
 * adds it to the map as a new theme layer. MakeDefaultThemeLabel fills a 2×1 LabelMatrix: cell
 * [0,0] is a marker symbol cell, and cell [1,0] is a range label theme made by
 * _CtrlActionThemeLabelRangeDefault for the same layer. Run then adds the theme through
 * _ThemeToolkit, copies the source layer's display filter, refreshes and opens the theme property
 * panel. Enable depends on the same layer lookup returning a layer.
 */
using System;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 矩阵标签主题图表达式快速表达
    /// </summary>
    internal class _CtrlActionThemeLabelMatrixDefault : CtrlAction
    {
         public _CtrlActionThemeLabelMatrixDefault()
        {
        }

         public _CtrlActionThemeLabelMatrixDefault(IBaseItem caller, IForm formClass)
			: base(caller,formClass)
        {

        }
        /// <summary>
        /// 制作矩阵标签专题图
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="funID"></param>
        /// <returns></returns>
        public ThemeLabel MakeDefaultThemeLabel(Layer layer,FunctionID funID)
        {
            // themeLabel is created first, so if a later step throws, the error is logged and the
            // partly configured theme is still returned; null comes back only when the constructor
            // itself fails.
            ThemeLabel themeLabel = null;
            try
            {
                themeLabel = new ThemeLabel();
                LabelMatrix label = new LabelMatrix(2, 1);
                LabelMatrixSymbolCell cell = new LabelMatrixSymbolCell();
                // With an empty marker library, the symbol cell keeps its default SymbolIDField;
                // otherwise it takes the ID of the first marker in the root group, as text.
                if (Application.ActiveApplication.Workspace.Resources.MarkerLibrary.RootGroup.Count > 0)
                {
                    cell.SymbolIDField = Application.ActiveApplication.Workspace.Resources.MarkerLibrary.RootGroup[0].ID.ToString();
                }
                // A violet line colour and a 10×10 marker size give the symbol cell its default
                // look.
                GeoStyle style = new GeoStyle();
                style.LineColor = System.Drawing.Color.Violet;
                style.MarkerSize = new Size2D(10, 10);
                cell.Style = style;
                label[0, 0] = cell;
                // The second cell reuses the range-label action's default builder, with the same
                // layer and function ID.
                _CtrlActionThemeLabelRangeDefault ctrlAction = new _CtrlActionThemeLabelRangeDefault();
                ThemeLabel themeLabelRange = ctrlAction.MakeDefaultThemeLabel(layer, funID);
                label[1, 0] = themeLabelRange;
                themeLabel.Labels = label;
                themeLabel.BackShape = LabelBackShape.Rect;
                // Labels follow the line only for line datasets; a non-vector dataset makes the
                // cast null and throws into the catch.
                if ((layer.Dataset as DatasetVector).Type == DatasetType.Line)
                {
                    themeLabel.IsAlongLine = true;
                }
                else
                {
                    themeLabel.IsAlongLine = false;
                }
                // Flow, overlap avoidance and labelling of small geometries are switched on for
                // every theme built here.
                themeLabel.IsFlowEnabled = true;
                themeLabel.IsOverlapAvoided = true;
                themeLabel.IsSmallGeometryLabeled = true;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,funID);
            }
            return themeLabel;
        }
        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                // FunctionRun and FunctionStart are both recorded before any work begins; a null
                // theme is reported as FunctionFailed.
                FunctionID funID = FunctionID.Ctrl_ThemeDefaultOne;
                Application.ActiveApplication.UserInfoManage.FunctionRun(funID);
                Application.ActiveApplication.UserInfoManage.FunctionStart(funID);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap);
                ThemeLabel themeLabel = MakeDefaultThemeLabel(layer,funID);
                if (themeLabel!=null)
                {
                    Layer newLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map, layer, themeLabel, funID);
                    // The new layer gets its own QueryParameter built from the source layer's
                    // display filter, so both layers show the same subset.
                    newLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                    formMap.MapControl.Map.Refresh();
                    _ThemeToolkit.ShowThemeProperty(formMap, newLayer, funID);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(funID);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception,FunctionID.Ctrl_ThemeDefaultOne);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLabelLayers(formMap);
                // Enabled when the lookup finds a layer; exceptions leave it off.
                if (layer!=null)
                {
                    enable = true;
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
