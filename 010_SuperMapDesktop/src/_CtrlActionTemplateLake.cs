/*
 * Gallery action for a text template. On construction it loads the gallery's current text style
 * into the gallery through SetTextStyleTemplate, and when run it passes that style to
 * ChangeTextStyles.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    class _CtrlActionTemplateLake : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateLake(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonGallery gallery = Caller as IButtonGallery;

            TextStyle textStyle = _Toolkit.GetCurrentTextStyle(gallery);
            // When the gallery has no current text style, the gallery is left as it is.
            if (textStyle != null)
            {
                SetTextStyleTemplate(gallery, textStyle);
            }
        }

        public override void Run()
        {
            try
            {
                IButtonGallery gallery = Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(gallery);
                if (textStyle != null)
                {
                    ChangeTextStyles(textStyle);
                }
                // The function run is recorded after the change, and it is also recorded when no
                // style was found.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutObjDialogTextTemplates);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, SuperMap.Desktop.InfoType.Debug, FunctionID.LayoutObjDialogTextTemplates);
            }
        }
    }
}
