/*
 * Bold toggle button for text. SetUIStyle records whether the current text style is bold, and
 * Check reports that record to the button. ChangeTextStyle sets Bold to the opposite of the
 * button's present check state.
 */
using System;

using SuperMap.Data;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleBold : _CtrlActionTextStyle
    {
        /// <summary>
        /// 是否是粗体，默认为false
        /// </summary>
        private CheckState m_checkState;

        public _CtrlActionTextStyleBold(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            try
            {
                m_checkState = CheckState.Unchecked;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                IButton btnBold = this.Caller as IButton;
                // Inverts the button state: a checked button makes the text non-bold, and an
                // unchecked one makes it bold.
                bool isBold = !(btnBold.CheckState == CheckState.Checked);
                style.Bold = isBold;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.Bold)
            {
                m_checkState = CheckState.Checked;
            }
            else
            {
                m_checkState = CheckState.Unchecked;
            }
        }

        #region 复写基类

        public override CheckState Check()
        {
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Returns the state recorded by SetUIStyle, not one read from the button.
                checkState = m_checkState;
            }
            catch
            {
            }
            return checkState;
        }


        #endregion
    }
}
