/*
 * Text style template gallery command. When its form is activated or the ribbon tab changes, it
 * reads the gallery's current text style and passes it to SetTextStyleTemplate. When run, it
 * applies that style to the text through ChangeTextStyles.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本样式模板命令实现类
    /// </summary>
    internal class _CtrlActionTemplateRegion : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateRegion(IBaseItem caller, IForm formClass)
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
                IButtonGallery buttonGallery = this.Caller as IButtonGallery;
                SuperMap.Data.TextStyle style = _Toolkit.GetCurrentTextStyle(buttonGallery);
                // With no style, SetTextStyleTemplate is not called.
                if (style != null)
                {
                    SetTextStyleTemplate(buttonGallery, style);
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
                // Counted before the style is read, so a run that finds no style is still counted.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TemplateText);
                IButtonGallery buttonGallery = this.Caller as IButtonGallery;
                SuperMap.Data.TextStyle styleNew = _Toolkit.GetCurrentTextStyle(buttonGallery);
                // A null style leaves the text unchanged.
                if (styleNew != null)
                {
                    ChangeTextStyles(styleNew);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TemplateText);
            }
        }


    }
}
