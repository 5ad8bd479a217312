/*
 * Underline toggle for layout text. SetUIStyle caches the current style's underline flag in
 * m_checkState, and Check returns that cached state. ChangeTextStyle sets underline to the
 * opposite of the button's current check state.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleUnderline : _CtrlActionTextStyle
    {
        /// <summary>
        /// Last underline state read from CurrentTextStyle; it starts as Unchecked until SetUIStyle
        /// runs.
        /// </summary>
        private CheckState m_checkState;
        public _CtrlActionTextStyleUnderline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            m_checkState = CheckState.Unchecked;
        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                IButton radioButton = this.Caller as IButton;
                // Toggle: Checked gives false, while Unchecked or Indeterminate gives true.
                bool isUnderline = radioButton.CheckState == CheckState.Checked ? false : true;

                style.Underline = isUnderline;

            }
            catch (System.Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }
      
        protected override void  SetUIStyle()
        {
            // Only an underlined style maps to Checked.
            if (CurrentTextStyle.Underline)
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
            CheckState isChecked = CheckState.Unchecked;
            try
            {
                isChecked = m_checkState;
            }
            catch
            {
            }
            return isChecked;
        }
    }
}
