/*
 * Gallery command for text style templates. On window activation and ribbon tab change, it
 * refreshes the gallery against the current text style. Run applies the style chosen in the
 * gallery through ChangeTextStyles. Both paths get the style from _Toolkit.GetCurrentTextStyle on
 * the calling gallery and do nothing when that returns null. Refresh errors are logged as stack
 * traces, while Run errors are logged under the text style template function id.
 */
namespace SuperMap.Desktop
{
    using System;

    /// <summary>
    /// 文本飞地控件类
    /// </summary>
    internal class _CtrlActionTemplateIsland : _CtrlActionTextTemplate
    {
        public _CtrlActionTemplateIsland(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 窗口激活事件
        /// </summary>
        public override void Activated(object sender, EventArgs e)
        {
            // Window activation and tab change share one refresh path, so the gallery matches the
            // text style after either event.
            UpdateControl();
        }

        /// <summary>
        /// 选项改变事件
        /// </summary>
        public override void Ribbon_SelectedTabChanged(object sender, SuperMap.Desktop.FormControlEvents.TabEventArgs e)
        {
            UpdateControl();
        }

        /// <summary>
        /// 更新当前画廊
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // The caller is cast with as, so a caller that is not a gallery is passed on as
                // null.
                IButtonGallery gallery = this.Caller as IButtonGallery;
                SuperMap.Data.TextStyle style = _Toolkit.GetCurrentTextStyle(gallery);
                if (style != null)
                {
                    // Uses the same style lookup as Run, so the gallery display and the applied
                    // style come from one source.
                    SetTextStyleTemplate(gallery, style);
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置参数并在事件触发后执行相应操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // 统计文本模板设置
                SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.textStyleTemplate);

                IButtonGallery gallery = this.Caller as IButtonGallery;
                SuperMap.Data.TextStyle style = _Toolkit.GetCurrentTextStyle(gallery);
                if (style != null)
                {
                    ChangeTextStyles(style);
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.textStyleTemplate);
            }
        }
    }
}
