/*
 * A ribbon gallery action for a text style template. Activating the button or switching ribbon
 * tabs reads the gallery's current text style through _Toolkit and, when one exists, shows it in
 * the gallery through the inherited SetTextStyleTemplate. Running the action records the function
 * use and applies that style with the inherited ChangeTextStyles. Exceptions in either path are
 * written to the application output instead of propagating.
 */
using System;

using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 常用文本类型模板
    /// </summary>
    internal class _CtrlActionTemplateCapital : _CtrlActionTextTemplate
    {
        #region __构造函数
        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="caller">回调接口</param>
        /// <param name="formClass">窗口类</param>
        public _CtrlActionTemplateCapital(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion

        #region __重载方法
        /// <summary>
        /// 指定按钮被激活时的动作
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        public override void Activated(object sender, EventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 功能区发生变化时响应事件
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // Caller is cast with as, so a caller that is not an IButtonGallery gives null
                // here, and that null is what GetCurrentTextStyle receives.
                IButtonGallery gallery = this.Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(gallery);
                // A null style leaves the gallery as it was.
                if (textStyle != null)
                {
                    SetTextStyleTemplate(gallery, textStyle);
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, while Run passes the whole exception
                // together with its function ID.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 选定字形样式
        /// </summary>
        public override void Run()
        {
            try
            {
                // Usage is recorded before the style is read, so it is counted even when no style
                // is found or an exception follows.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.TextModelCapitalTemplate);
                IButtonGallery gallery = this.Caller as IButtonGallery;
                TextStyle textStyle = _Toolkit.GetCurrentTextStyle(gallery);
                if (textStyle != null)
                {
                    ChangeTextStyles(textStyle);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.TextModelCapitalTemplate);
            }
        }
        #endregion
    }
}
