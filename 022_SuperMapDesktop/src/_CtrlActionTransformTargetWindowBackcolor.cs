/*
 * Lets a color button set the background fill color of the active transformation form's target
 * map, and keeps the button showing that color. Each constructor reads the current background into
 * the button through SetUIStyle. It also subscribes to the main window's MdiChildActivate, so the
 * button updates whenever a transformation form becomes the active child. Run writes the button
 * color into the map's BackgroundStyle.FillForeColor and refreshes the map so the change is drawn.
 */
using System;
using SuperMap.UI;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 配准目标窗口背景色
    /// </summary>
    class _CtrlActionTransformTargetWindowBackcolor : CtrlAction
    {
        public _CtrlActionTransformTargetWindowBackcolor()
        {
            // At construction there may be no transformation form active; SetUIStyle catches and
            // logs the resulting exception, so the constructor does not fail.
            SetUIStyle();
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).MdiChildActivate += new EventHandler(_CtrlActionTransformTargetWindowBackcolor_MdiChildActivate);
        }

        public _CtrlActionTransformTargetWindowBackcolor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            SetUIStyle();
            (Application.ActiveApplication.MainForm as System.Windows.Forms.Form).MdiChildActivate += new EventHandler(_CtrlActionTransformTargetWindowBackcolor_MdiChildActivate);
        }

        public override void Run()
        {
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;
                IColorButton ctrlColorButton = this.Caller as IColorButton;
                (form.TargetMapControl as MapControl).Map.BackgroundStyle.FillForeColor = ctrlColorButton.Color;
                (form.TargetMapControl as MapControl).Map.Refresh();
            }
            catch (Exception ex)
            {
                //显示错误信息
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 按目标地图背景色刷新按钮颜色
        /// </summary>
        private void SetUIStyle()
        {
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;
                IColorButton ctrlColorButton = this.Caller as IColorButton;
                ctrlColorButton.Color = (form.TargetMapControl as MapControl).Map.BackgroundStyle.FillForeColor;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _CtrlActionTransformTargetWindowBackcolor_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                _FormTransformation form = Application.ActiveForm as _FormTransformation;
                // Only a transformation form has a target map to read, so activating any other
                // child window leaves the button unchanged.
                if (form != null)
                {
                    SetUIStyle();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
