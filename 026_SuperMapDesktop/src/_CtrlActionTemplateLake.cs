/*
 * A text-style gallery command built on the text-template action. When the form is activated or
 * the ribbon's selected tab changes, it reads the current text style from the calling gallery
 * button and sets it as the gallery's template. Run reads the same style and applies it through
 * ChangeTextStyles. A null style makes either path do nothing.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class _CtrlActionTemplateLake : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateLake(IBaseItem caller, IForm formClass)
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

        /// <summary>
        /// 加载控件界面 
        /// </summary>
        private void UpdateControl()
        {
            // Both event handlers share this refresh. Exceptions are logged with the stack trace
            // only and are not rethrown.
            try
            {
                IButtonGallery buttonControl = Caller as IButtonGallery;

                TextStyle galleryStyle = _Toolkit.GetCurrentTextStyle(buttonControl);
                if (galleryStyle != null)
                {
                    SetTextStyleTemplate(buttonControl, galleryStyle);
                }
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        public override void Run()
        {
            try
            {
                //注册功能ID
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawtext);

                // The style is read from the gallery button again at run time, not kept from
                // UpdateControl.
                IButtonGallery buttonControl = Caller as IButtonGallery;

                TextStyle galleryStyle = _Toolkit.GetCurrentTextStyle(buttonControl);
                if (galleryStyle != null)
                {
                    ChangeTextStyles(galleryStyle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.drawtext);
            }
        }
    }
}
