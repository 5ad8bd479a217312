/*
 * Adds a custom theme layer built on the first vector dataset layer of the active map window,
 * refreshes the map and opens the new layer's theme property panel. Enable gates the menu item on
 * the same layer lookup that Run uses.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Data;
    using SuperMap.Mapping;

    internal class _CtrlActionThemeCustomDefault : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionThemeCustomDefault()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">BaseItem</param>
        /// <param name="formClass">Form</param>
        public _CtrlActionThemeCustomDefault(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 菜单执行操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is reported with FunctionRun and then FunctionStart, both keyed by the
                // function ID also used for the theme layer and the error output.
                Application.ActiveApplication.UserInfoManage.FunctionRun(
                    FunctionID.e_ThemeCustomDefault);
                Application.ActiveApplication.UserInfoManage.FunctionStart(
                    FunctionID.e_ThemeCustomDefault);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // Enable returns true only when this same lookup returns a layer.
                Layer layer = _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(
                    Application.ActiveForm as IFormMap);
                var themeCustom = new ThemeCustom();
                if (themeCustom != null)
                {
                    Layer newLayer = _ThemeToolkit.ArrayNewThemeLayer(formMap.MapControl.Map,
                        layer, themeCustom, FunctionID.e_ThemeCustomDefault);
                    // The new theme layer gets a QueryParameter built from the source layer's
                    // DisplayFilter, so it starts from the same filter settings.
                    newLayer.DisplayFilter = new QueryParameter(layer.DisplayFilter);
                    formMap.MapControl.Map.Refresh();
                    _ThemeToolkit.ShowThemeProperty(formMap, newLayer, FunctionID.e_ThemeCustomDefault);
                    return;
                }
                Application.ActiveApplication.UserInfoManage.FunctionFailed(
                    FunctionID.e_ThemeCustomDefault);
            }
            catch (Exception exception)
            {
                // Any failure, from the lookup through to showing the panel, ends here and is
                // written to the output as an exception rather than rethrown to the menu.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception,
                    FunctionID.e_ThemeCustomDefault);
            }
        }

        /// <summary>
        /// 用来判断菜单项是否可用
        /// </summary>
        /// <returns>可用返回true，不可用返回false</returns>
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                enabled =
                    _ThemeLabelToolkit.GetFirstDatasetVectorFromActiveLayers(
                        Application.ActiveForm as IFormMap) != null;
            }
            catch
            {
            }
            // False when no layer is found or when the lookup throws, because the empty catch
            // leaves enabled at its initial value.
            return enabled;
        }
    }
}
