/*
 * Toggles bold on text styles and mirrors the bold flag in the button's check state. SetUIStyle
 * caches the current style's bold flag in m_checkState, which Check returns, and ChangeTextStyle
 * sets bold to the opposite of the button's check state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 粗体
    /// </summary>
    internal class _CtrlActionTextStyleBold : _CtrlActionTextStyle
    {
        /// <summary>
        /// Cached check state, set only by SetUIStyle after the constructor starts it unchecked.
        /// </summary>
        private CheckState m_checkState;

        public _CtrlActionTextStyleBold(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                this.m_checkState = CheckState.Unchecked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                SuperMap.Desktop.IButton item = Caller as SuperMap.Desktop.IButton;
                // A checked button yields bold false and an unchecked one yields true, flipping
                // the shown state.
                bool bold = item.CheckState != CheckState.Checked;
                style.Bold = bold;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // The style is changed in place and returned even if reading the button failed.
            return style;
        }

        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.Bold)
            {
                this.m_checkState = CheckState.Checked;
            }
            else
            {
                this.m_checkState = CheckState.Unchecked;
            }
        }

        public override CheckState Check()
        {
            CheckState isChecked = CheckState.Unchecked;
            try
            {
                isChecked = this.m_checkState;
            }
            catch
            {
            }
            return isChecked;
        }
    }
}
