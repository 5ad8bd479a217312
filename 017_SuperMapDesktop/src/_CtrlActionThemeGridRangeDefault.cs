/*
 * Builds a default grid range theme for the first grid layer among the active layers of the
 * current map window and adds it to the map as a new theme layer. Enable and Run both use
 * GetFirstDatasetGridFromActiveLayers, so the action is offered only when such a layer exists. Run
 * makes the theme with MakeDefaultTheme, adds the layer through _ThemeToolkit, refreshes the map
 * and opens the theme's property panel. If the theme could not be built, the function is recorded
 * as failed.
 */
using System;
using SuperMap.UI;
using SuperMap.Realspace;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 类_CtrlActionThemeGridRangeDefault 的摘要说明。
    /// 创建默认分段专题图
    /// </summary>
    internal class _CtrlActionThemeGridRangeDefault : CtrlAction
    {
        /// <summary>
        /// 缺省构造函数
        /// </summary>

        public _CtrlActionThemeGridRangeDefault()
        {

        }

        /// <summary>
        /// 带参数的构造函数
        /// </summary>

        public _CtrlActionThemeGridRangeDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        /// <summary>
        /// 生成网格分级专题图
        /// </summary>
        /// <param name="dataset">数据集</param>
        /// <returns></returns>
        public Theme MakeDefaultTheme(DatasetGrid dataset, FunctionID funID)
        {
            ThemeGridRange pTheme = null;
            try
            {
                // Splits the grid values into 6 ranges of equal width; for values from 0 to 60
                // each range spans 10.
                pTheme = ThemeGridRange.MakeDefault(dataset, RangeMode.EqualInterval, 6);
            }
            catch (System.Exception ex)
            {
                // On failure the exception is logged under the caller's function ID and null is
                // returned, which Run treats as a failed creation.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, funID);
            }
            return pTheme;
        }

        /// <summary>
        /// 动态创建栅格分级专题图
        /// </summary>
        public override void Run()
        {
            try
            {
                // Run and start are both recorded up front; the outcome is recorded later as
                // failed, or by the toolkit calls on success.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.themeGridRange);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.themeGridRange);
                IFormMap pFormMap = (Application.ActiveForm as IFormMap);
                // Run assumes Enable found a grid layer; if none exists, the dereference on the
                // next line throws and is reported by the outer catch.
                Layer layer = GetFirstDatasetGridFromActiveLayers();
                Theme theme = MakeDefaultTheme(layer.Dataset as DatasetGrid, FunctionID.themeGridRange);
                if (theme != null)
                {
                    // The new theme layer is created from the source layer, and the returned layer
                    // is the one handed to the property panel.
                    Layer themeLayer = _ThemeToolkit.ArrayNewThemeLayer(pFormMap.MapControl.Map, layer, theme, FunctionID.themeGridRange);
                    // The map is refreshed before the property panel opens, so the new theme is
                    // already drawn.
                    pFormMap.MapControl.Map.Refresh();
                    _ThemeToolkit.ShowThemeProperty(pFormMap, themeLayer, FunctionID.themeGridRange);
                }
                else
                {
                    // Reached only when MakeDefaultTheme returned null, having already logged its
                    // exception.
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.themeGridRange);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.themeGridRange);
            }

        }

        /// <summary>
        /// Returns the first layer, in ActiveLayers order, whose dataset is a grid. It returns null
        /// when none qualifies or when the active form is not a map window, since the resulting
        /// exception is swallowed.
        /// </summary>
        private Layer GetFirstDatasetGridFromActiveLayers()
        {
            Layer firstlayer = null;
            try
            {
                IFormMap pFormMap = (Application.ActiveForm as IFormMap);
                Layer[] activelayers = pFormMap.ActiveLayers;
                foreach (Layer layer in activelayers)
                {
                    if (layer.Dataset != null && layer.Dataset is DatasetGrid)
                    {
                        firstlayer = layer;
                        break;
                    }
                }
            }
            catch
            {
            }
            return firstlayer;
        }

        /// <summary>
        /// 控件是否可用
        /// </summary>
        /// <returns></returns>
        public override  bool Enable()
        {
            bool enable = false;
            try
            {
                // The action is enabled exactly when a grid layer is among the active layers.
                Layer layer = GetFirstDatasetGridFromActiveLayers();
                if (layer != null)
                {
                    enable = true;
                }
            }
            catch
            { }
            return enable;
        }

    }

}
