/*
 * Two toolbar actions for text styles. The first sets text alignment to baseline-right by passing
 * that value to the alignment base class. The second controls the text's opaque background flag.
 * For that second action, ChangeTextStyle receives a style and returns it with BackOpaque set from
 * the calling button's check state. SetUIStyle rewrites the cached m_checkState from the current
 * text style, and Check reports that cached field rather than reading the button.
 */
using System;

using SuperMap.Data;

using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本居右基线对齐按钮
    /// </summary>
    internal class _CtrlActionTextStyleBaselineRight : _CtrlActionTextAlignment
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="caller">item</param>
        /// <param name="formClass">form</param>
        public _CtrlActionTextStyleBaselineRight(IBaseItem caller, IForm formClass)
            : base(caller, formClass, TextAlignment.BaselineRight)
        {
        }
    }

    /// <summary>
    /// 填充反色按钮
    /// </summary>
    internal class _CtrlActionTextStyleBackOpaque : _CtrlActionTextStyle
    {
        /// <summary>
        /// Cached state that Check returns. It starts as Checked in the constructor and SetUIStyle
        /// rewrites it from the current text style.
        /// </summary>
        private System.Windows.Forms.CheckState m_checkState;

        /// <summary>
        /// ReverseColor 构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗口</param>
        public _CtrlActionTextStyleBackOpaque(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                m_checkState = System.Windows.Forms.CheckState.Checked;
            }
            catch (Exception ex)
            {
                // Failures are not thrown; the exception's stack trace goes to the application
                // output instead.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变样式
        /// </summary>
        /// <param name="style">当前文本样式</param>
        /// <returns>改变后的文本样式</returns>
        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // The cast uses as, so a caller that is not an IButton gives null and the next
                // line throws. The catch logs it and the style comes back unchanged.
                IButton button = this.Caller as IButton;

                // Only Checked maps to true; both Unchecked and Indeterminate map to false.
                bool isTrue = button.CheckState == System.Windows.Forms.CheckState.Checked;
                style.BackOpaque = isTrue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            // The same style object is returned whether or not the change succeeded.
            return style;
        }

        /// <summary>
        /// 设置界面样式
        /// </summary>
        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.BackOpaque == true)
            {
                this.m_checkState = System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                this.m_checkState = System.Windows.Forms.CheckState.Checked;
            }
        }

        /// <summary>
        /// 返回当前控件的选中状态
        /// </summary>
        /// <returns>选中状态</returns>
        public override System.Windows.Forms.CheckState Check()
        {
            // Defaults to Unchecked so that a failed read still yields a valid state.
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;

            try
            {
                state = this.m_checkState;
            }
            catch
            {
            }

            return state;
        }
    }
}
