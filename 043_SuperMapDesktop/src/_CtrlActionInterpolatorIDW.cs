/*
 * Shortcut menu action that opens the interpolation dialog preset to the IDW algorithm and shows
 * it modally. Unlike the other menu actions here, it does not record the function use first. It is
 * enabled only while a datasource is open.
 */
namespace SuperMap.Desktop
{
    using System;
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.UI;
    using SuperMap.Data;
    using Mapping = SuperMap.Mapping;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// 插值分析快捷菜单按钮
    /// </summary>
    internal class _CtrlActionInterpolatorIDW : CtrlAction
    {
        public _CtrlActionInterpolatorIDW()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                _FormInterpolationAnalyst interpoltorAnalyst = new _FormInterpolationAnalyst(InterpolationAlgorithmType.IDW);
                interpoltorAnalyst.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception raised here leaves the action disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
