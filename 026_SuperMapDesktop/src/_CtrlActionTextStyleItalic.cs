/*
 * Italic toggle for text styles. SetUIStyle caches whether the current text style is italic, and
 * Check reports that cache. ChangeTextStyle sets Italic to the opposite of the button's displayed
 * state, so clicking a checked button clears italic and clicking an unchecked one sets it.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using SuperMap.Data;


    internal class _CtrlActionTextStyleItalic : _CtrlActionTextStyle
    {
        /// <summary>
        /// Cached check state. It stays Unchecked until SetUIStyle first runs.
        /// </summary>
        CheckState m_checkState = CheckState.Unchecked;

        public _CtrlActionTextStyleItalic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// 修改文本倾斜
        /// </summary>
        /// <param name="style">需要修改的文本风格</param>
        /// <param name="changeData">修改项数据（由子类转换为所需类型）</param>
        /// <returns>修改后的文本风格</returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;
                // For example, a Checked button (text already italic) gives isItalic false. The
                // style is changed in place and returned. If the caller is not an IButton, the
                // exception is logged and the style is returned unchanged.
                bool isItalic = button.CheckState != CheckState.Checked;
                style.Italic = isItalic;
            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            // 当前文本风格是倾斜,则按钮选中
            if (this.CurrentTextStyle.Italic)
            {
                this.m_checkState = CheckState.Checked;
            }
            else
            {
                this.m_checkState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 获取控件选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            CheckState state = CheckState.Unchecked;
            try
            {
                // Check only reports the value cached by SetUIStyle. It does not read the text
                // style itself.
                state = this.m_checkState;
            }
            catch
            { }
            return state;
        }
    }
}
