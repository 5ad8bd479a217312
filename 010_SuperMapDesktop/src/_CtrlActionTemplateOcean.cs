/*
 * Applies the ocean text style template to layout text. The constructor reads the gallery's
 * current TextStyle and, if there is one, sets it as the gallery's template. Run reads that style
 * again and passes it to ChangeTextStyles.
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
    /// 主菜单:“属性”->“海洋”按钮。
    /// 按钮“海洋”
    /// </summary>
    class _CtrlActionTemplateOcean : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateOcean(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonGallery buttonGallery = this.Caller as IButtonGallery;
            // A null style leaves the gallery without a template. The constructor has no try
            // block, so errors from this lookup reach whoever creates the action.
            TextStyle style = _Toolkit.GetCurrentTextStyle(buttonGallery);
            if (null != style)
            {
                SetTextStyleTemplate(buttonGallery, style);
            }
        }

        /// <summary>
        /// 运行
        /// </summary>
        public override void Run()
        {
            try
            {
                IButtonGallery buttonGallery = this.Caller as IButtonGallery;
                TextStyle style = _Toolkit.GetCurrentTextStyle(buttonGallery);
                if (style != null)
                {
                    ChangeTextStyles(style);
                }
                // Use is recorded only after the style change has finished without throwing.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Layout_TextOcean);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Error, FunctionID.Layout_TextOcean);
            }
        }
    }
}
