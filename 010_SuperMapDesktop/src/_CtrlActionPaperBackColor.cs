using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Sets the active layout's paper background colour from the ribbon colour button.
    /// </summary>
    internal class _CtrlActionPaperBackColor : CtrlAction
    {
        #region Layout


        public _CtrlActionPaperBackColor()
        {
        }

        public _CtrlActionPaperBackColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        #endregion

        #region 窗口操作

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.mapLayout_Paper_Color);
                IColorButton btnColor = this.Caller as IColorButton;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // A fully transparent colour (alpha 0) is ignored and the current background kept.
                if (btnColor.Color.A != 0)
                {
                    formLayout.MapLayoutControl.MapLayout.Paper.BackgroundColor = btnColor.Color;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_Paper_Color);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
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

        public override CheckState Check()
        {
            // Always unchecked; the colour button itself shows the current value.
            CheckState state = CheckState.Unchecked;
            return state;
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            // Tab changes and form activation both resync the button with the active layout's
            // paper colour.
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
                // When the active form is not a layout, the cast yields null, the read throws, and
                // the error is logged under mapLayout_ParseElements.
                IFormLayout formLayout = (Application.ActiveForm as IFormLayout);
                IColorButton btnColor = this.Caller as IColorButton;
                btnColor.Color = formLayout.MapLayoutControl.MapLayout.Paper.BackgroundColor;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.mapLayout_ParseElements);
            }
        }
    }
    #endregion
}
