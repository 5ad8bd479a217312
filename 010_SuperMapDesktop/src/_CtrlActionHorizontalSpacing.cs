/*
 * Binds an integer up-down control to the horizontal spacing of the layout paper grid. Run writes
 * the control's value into the grid of the current layout form. UpdateControl reads the spacing
 * back whenever the ribbon tab changes or a form is activated, so the control shows the spacing of
 * the layout now in front. Enable only requires a current layout form.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Layout;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 横向间距
    /// </summary>
    internal class _CtrlActionHorizontalSpacing : CtrlAction
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _CtrlActionHorizontalSpacing()
            : base()

        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">按钮调用者</param>
        /// <param name="formClass">按钮所在窗体</param>
        public _CtrlActionHorizontalSpacing(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutGridHorizonalSpacing);

                // If the caller is not an IIntegerUpDown, or no layout form is current, the
                // resulting null reference is caught and logged below.
                IIntegerUpDown upDownControl = this.Caller as IIntegerUpDown;
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // The integer value is widened to double, so fractional spacing cannot be entered
                // through this control.
                layoutWindow.MapLayoutControl.MapLayout.Paper.Grid.HorizontalSpacing = Convert.ToDouble(upDownControl.Value);
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutGridHorizonalSpacing);
               
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;
            try
            {
                FormLayout layoutWindow = _PluginLayoutView.CurrentFormLayout;
                // A current layout form is the only condition; the grid settings themselves are
                // not checked.
                if (layoutWindow != null)
                {
                    isEnable = true;
                }
            }
            catch 
            {
            }
            return isEnable;
        }
        
        public override CheckState Check()
        {
            // Always Unchecked, because the spacing is a value rather than a toggle.
            CheckState isChecked = CheckState.Unchecked;

            return isChecked;
        }

        public override void Ribbon_SelectedTabChanged(object sender, TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        private void UpdateControl()
        {
            try
            {
                IIntegerUpDown upDownControl = this.Caller as IIntegerUpDown;
                // Reads the active form rather than _PluginLayoutView.CurrentFormLayout; when the
                // active form is not a FormLayout the cast gives null, and the exception is logged
                // under LayoutGridSetting.
                FormLayout layoutWindow = Application.ActiveForm as FormLayout;
                // Convert.ToInt32 rounds to the nearest integer and sends ties to even, so a
                // spacing of 2.5 shows as 2 and 3.5 shows as 4.
                upDownControl.Value = Convert.ToInt32(layoutWindow.MapLayoutControl.MapLayout.Paper.Grid.HorizontalSpacing);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutGridSetting);
            }
        }
    }
}
