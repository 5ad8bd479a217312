/*
 * Toggles italic text through a checkable button. ChangeTextStyle sets Italic to the opposite of
 * the button's check state. SetUIStyle copies CurrentTextStyle.Italic into m_checkState. Check
 * reports that cached value, so the button follows the style last passed through SetUIStyle.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;


namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleItalic:_CtrlActionTextStyle
    {
        /// <summary>
        /// Cached check state; starts Unchecked until SetUIStyle runs.
        /// </summary>
        private CheckState m_checkState;

        public _CtrlActionTextStyleItalic(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_checkState = CheckState.Unchecked;
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;
                // Inverts the button state: a checked button (italic on) turns italic off, and an
                // unchecked one turns it on.
                bool bItalic = !(button.CheckState == CheckState.Checked);
                style.Italic = bItalic;

            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.Italic == true)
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
            CheckState checkState = CheckState.Unchecked;
            try
            {
                // Returns only the cache; the button's own CheckState is not consulted here.
                checkState = this.m_checkState;

            }
            catch
            {
            }
            return checkState;
        }

    }
}
