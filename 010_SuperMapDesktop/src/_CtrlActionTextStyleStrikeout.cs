using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 删除线
    /// </summary>
    internal class _CtrlActionTextStyleStrikeout : _CtrlActionTextStyle
    {
        /// <summary>
        /// Starts unchecked until SetUIStyle runs.
        /// </summary>
        private CheckState m_checkState = CheckState.Unchecked;
        public _CtrlActionTextStyleStrikeout(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IButton button = this.Caller as IButton;
                // Toggles: the new value is the opposite of the button's current check state.
                bool newStrikeout = !(button.CheckState == CheckState.Checked);
                style.Strikeout = newStrikeout;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return style;
        }

        /// <summary>
        /// 设置界面风格
        /// </summary>
        protected override void SetUIStyle()
        {
            // Caches the state so that Check reports the current text style's strikeout.
            if (this.CurrentTextStyle.Strikeout)
            {
                m_checkState = CheckState.Checked;
            }
            else
            {
                m_checkState = CheckState.Unchecked;
            }
        }


        public override CheckState Check()
        {
            return m_checkState;
        }
    }
}
