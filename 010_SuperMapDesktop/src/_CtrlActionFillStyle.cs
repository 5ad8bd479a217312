/*
 * Ribbon color-button action that paints the current layout's paper background. Run copies the
 * button's color into the layout's background fill foreground color and redraws. UpdateControl
 * runs on tab change and form activation and copies the active layout's fill color back into the
 * button, so the button follows whichever layout is in front. Enable needs only a current layout
 * window, and Check always reports unchecked. Errors in Run and UpdateControl are caught and sent
 * to the application output instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    internal class _CtrlActionFillStyle: CtrlAction
    {
        public _CtrlActionFillStyle()
        {
           
        }

        public _CtrlActionFillStyle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            
        }

        public override void Run()
        {
            try
            {
                // Usage is recorded before anything else; if the caller is not a color button or
                // no layout is current, a null dereference below lands in the catch.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutView_PaperFillStyle);
                IColorButton colorbutton = this.Caller as IColorButton;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                formLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor = colorbutton.Color;
                // Redraws the layout so the changed background fill shows.
                formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutView_PaperFillStyle);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            // Any exception while reading the current layout leaves the button disabled.
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;

                if (formLayout != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }

        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;
            return state;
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
                // Reads Application.ActiveForm, not the plugin's current layout; when the active
                // form is not a layout, the null dereference is caught and logged and the button
                // keeps its previous color.
                IFormLayout iFormLayout = Application.ActiveForm as IFormLayout;
                IColorButton colorButton = this.Caller as IColorButton;
                colorButton.Color = iFormLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutView_MultiPageVerticalCount);
            }
        }

    }
}
