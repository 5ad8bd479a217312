/*
 * Strikeout toggle. Running it sets the text style's strikeout to the opposite of the caller
 * button's check state. Each UI refresh copies the current style's strikeout into the check state
 * that Check reports.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleStrikeout : _CtrlActionTextStyle
    {
        private CheckState m_checkState;

        public _CtrlActionTextStyleStrikeout(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_checkState = CheckState.Unchecked;
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;
                // A checked button gives false and an unchecked one gives true, so each run flips
                // the state the button shows.
                bool bStrikeout = button.CheckState != CheckState.Checked;
                style.Strikeout = bStrikeout;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            // CurrentTextStyle is non-null here because RefreshUI calls SetUIStyle only after
            // CheckEnable has found a style.
            if (this.CurrentTextStyle.Strikeout)
            {
                this.m_checkState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                this.m_checkState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        public override System.Windows.Forms.CheckState Check()
        {
            return m_checkState;
        }
    }
}
