/*
 * Binds an integer up-down control to the vertical spacing of the layout paper grid. Run writes
 * the control's value into Grid.VerticalSpacing. UpdateControl reads it back whenever the Ribbon
 * tab changes or a form is activated, so the control follows the active layout. Enable requires a
 * current layout form, and Check always reports Unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 布局Ribbon“布局垂直网格间隔”按钮
    /// </summary>
    class _CtrlActionVecticalSpacing : CtrlAction
    {
        public _CtrlActionVecticalSpacing()
        {
        }

        public _CtrlActionVecticalSpacing(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Use is recorded before the spacing is changed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layout_GridMeshSpace);
                IIntegerUpDown ctrlIntUpDown = this.Caller as IIntegerUpDown;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // The integer value widens to double without any loss.
                formLayout.MapLayoutControl.MapLayout.Paper.Grid.VerticalSpacing = Convert.ToDouble(ctrlIntUpDown.Value);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.Layout_GridMeshSpace);
            }
        }


        public override bool Enable()
        {
            bool enbale = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
                {
                    enbale = true;
                }

            }
            catch
            {
            }

            return enbale;
        }

        public override CheckState Check()
        {
            CheckState ck = CheckState.Unchecked;
            return ck;
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// Reads Application.ActiveForm, not _PluginLayoutView.CurrentFormLayout. A form that is
        /// not a layout gives a null reference, which is caught and logged.
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                IForm activeForm = Application.ActiveForm;
                IIntegerUpDown vecticalSpacingItem = this.Caller as IIntegerUpDown;
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so a spacing of
                // 2.5 shows as 2 and 3.5 shows as 4.
                vecticalSpacingItem.Value = Convert.ToInt32(formLayout.MapLayoutControl.MapLayout.Paper.Grid.VerticalSpacing);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.Layout_GridMeshType);
            }
        }
    }
}
