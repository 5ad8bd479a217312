/*
 * Gallery button for the Region text template. It follows the same steps as the Island button and
 * differs only in the function ID recorded for usage. The constructor registers the button's
 * current TextStyle through SetTextStyleTemplate, and Run applies that style through
 * ChangeTextStyles.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 加粗文字样式：模板子项样本。设置模板内容。
    /// 设置地图素材：地区
    /// </summary>
    internal class _CtrlActionTemplateRegion : _CtrlActionTextTemplate
    {

        #region Construction

        public _CtrlActionTemplateRegion(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            IButtonGallery button = this.Caller as IButtonGallery;
            TextStyle textStyle = _Toolkit.GetCurrentTextStyle(button);
            // Without a current style the constructor registers nothing with the button.
            if (textStyle != null)
            {
                this.SetTextStyleTemplate(button, textStyle);
            }
        }
        #endregion

        #region 重写方法
        public override void Run()
        {
            try
            {
                IButtonGallery button = this.Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(button);
                if (textStyle != null)
                {
                    this.ChangeTextStyles(textStyle);
                }

                // Usage is recorded even when the style was null and nothing changed.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewTemplateRegion);
            }
            catch (Exception ex)
            {
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutViewTemplateRegion);
            }
        }

        #endregion
    }
}
