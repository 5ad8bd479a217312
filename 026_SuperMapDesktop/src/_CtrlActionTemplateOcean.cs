/*
 * Keeps a text-style gallery button in step with the current text style and applies that style
 * when the button runs. Activation and ribbon tab changes both call UpdateControl, which reads the
 * style for the gallery through _Toolkit and, if one exists, calls SetTextStyleTemplate. Run
 * records the function use, reads the same style and passes it to ChangeTextStyles. Exceptions are
 * sent to the application output and are not rethrown.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;


namespace SuperMap.Desktop
{
    internal class _CtrlActionTemplateOcean : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateOcean(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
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
                // The `as` cast yields null instead of throwing if Caller is not an
                // IButtonGallery, and that null is what gets passed on.
                IButtonGallery caller = this.Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(caller);
                // A null style means nothing is applied, and the gallery is left unchanged.
                if (textStyle != null)
                {
                    SetTextStyleTemplate(caller, textStyle);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written here; the exception message and the function ID
                // are not included, unlike the handler in Run.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                // The function run is recorded before the style is checked, so it is counted even
                // when no style is found and nothing changes.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.MAPEDITOR_TEXTSTYLETEMPLATE);
                IButtonGallery caller = this.Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(caller);
                if (textStyle != null)
                {
                    ChangeTextStyles(textStyle);
                }
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.MAPEDITOR_TEXTSTYLETEMPLATE);
            }
        }


    }
}
