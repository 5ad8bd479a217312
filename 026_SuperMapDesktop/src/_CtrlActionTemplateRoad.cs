/*
 * Drives a road text-style gallery button. Whenever the form is activated or the ribbon tab
 * changes, UpdateControl reads the current text style for the button and pushes it into the
 * gallery with SetTextStyleTemplate. Run reads the same style and applies it through
 * ChangeTextStyles, logging the run under TemplateRoadForm.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 道路文本风格模板控件
    /// </summary>
    class _CtrlActionTemplateRoad : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateRoad(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }


        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        private void UpdateControl()
        {
            try
            {
                IButtonGallery button = Caller as IButtonGallery;

                TextStyle style = _Toolkit.GetCurrentTextStyle(button);
                // A null style leaves the gallery as it is.
                if (style != null)
                {
                    SetTextStyleTemplate(button, style);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TemplateRoadForm);
                IButtonGallery button = Caller as IButtonGallery;
                TextStyle style = _Toolkit.GetCurrentTextStyle(button);

                // When no current style is returned, Run records the run but changes nothing;
                // exceptions are reported with the function ID.
                if (style != null)
                {
                    this.ChangeTextStyles(style);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TemplateRoadForm);
            }
        }
    }
}
