/*
 * Toggles the outline flag of text styles. ChangeTextStyle sets Outline to the inverse of the
 * button's check state. SetUIStyle caches the current style's Outline flag, and Check returns that
 * cached value instead of reading the style again.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 外轮廓线控件操作类
    /// </summary>
    internal class _CtrlActionTextStyleOutline : _CtrlActionTextStyle
    {
        /// <summary>
        /// Stays Unchecked until SetUIStyle sees a style.
        /// </summary>
        private CheckState m_checkState;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="formClass"></param>
        public _CtrlActionTextStyleOutline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_checkState = CheckState.Unchecked;
        }

        /// <summary>
        /// 改变风格
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;
                // A checked button means the outline is currently on, so the change turns it off.
                // An unchecked button turns it on.
                bool bOutLine = button.CheckState == CheckState.Checked ? false : true;
                 style.Outline = bOutLine;
            }
            catch (System.Exception ex)
            {
                // If the caller is not a button, the style is returned unchanged after the error
                // is logged.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 设置UI控件的状态
        /// </summary>
        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.Outline == true)
            {
                m_checkState = CheckState.Checked;
            }
            else
            {
                m_checkState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 返回单选组 check 状态
        /// </summary>
        /// <returns>返回check状态，注意可否多选。</returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                state = m_checkState;
            }
            catch
            {
            }
            return state;
        }
    }
}
