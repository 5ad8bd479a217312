/*
 * Keeps a text-style template gallery in step with the current text style and applies that style
 * on demand. Form activation and ribbon tab changes both call UpdateControl, which reads the
 * current style from the calling gallery button and writes it back as the gallery's template; Run
 * reads the same style and passes it to ChangeTextStyles. A null style does nothing on either
 * path.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;

using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTemplateProvince : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateProvince(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Activated(object sender, System.EventArgs e)
        {
            this.UpdateControl();
        }

        public override void Ribbon_SelectedTabChanged(object sender, SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        private void UpdateControl()
        {
            try
            {
                IButtonGallery selectorBtn = this.Caller as IButtonGallery;
                TextStyle style = SuperMap.Desktop._Toolkit.GetCurrentTextStyle(selectorBtn);
                if (style != null)
                {
                    this.SetTextStyleTemplate(selectorBtn, style);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                // The run is counted even when no style is found.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TEXTSTYLE_TEMPLATE);
                IButtonGallery selectorBtn = this.Caller as IButtonGallery;
                TextStyle style = SuperMap.Desktop._Toolkit.GetCurrentTextStyle(selectorBtn);
                if (style != null)
                {
                    this.ChangeTextStyles(style);
                }
            }
            catch (System.Exception ex)
            {
                // Unlike UpdateControl, Run logs the whole exception with the function ID, not
                // just its stack trace.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TEXTSTYLE_TEMPLATE);
            }
        }
    }
}
