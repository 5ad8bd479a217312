/*
 * Applies a text style template taken from a button gallery. The constructor reads the gallery's
 * current style with _Toolkit.GetCurrentTextStyle and registers it through SetTextStyleTemplate.
 * Run reads the style again and applies it with ChangeTextStyles. Both skip the work when no style
 * is returned.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionTemplateProvince:_CtrlActionTextTemplate
    {
        public _CtrlActionTemplateProvince(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            // The caller is assumed to be a gallery.
            IButtonGallery btnGallery = this.Caller as IButtonGallery;
            TextStyle style = _Toolkit.GetCurrentTextStyle(btnGallery);
            if (style != null)
            {
                this.SetTextStyleTemplate(btnGallery, style);
            }
        }

        public override void Run()
        {
            try
            {
                IButtonGallery btnGallery = this.Caller as IButtonGallery;
                TextStyle style = _Toolkit.GetCurrentTextStyle(btnGallery);
                if (style != null)
                {
                    this.ChangeTextStyles(style);
                }
                // The function use is recorded after the change, so an exception in
                // ChangeTextStyles is logged but not recorded.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.smLayoutViewTemplateProvinceSchoolMap);
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.smLayoutViewTemplateProvinceSchoolMap);
            }
        }
    }
}
