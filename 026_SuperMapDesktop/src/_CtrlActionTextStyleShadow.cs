/*
 * Toggles the shadow flag of text styles through a checkable button. ChangeTextStyle writes the
 * opposite of the button's current check state into the style, and SetUIStyle caches the current
 * style's Shadow flag in m_checkState. Check then reports that cached value.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 文本风格阴影设置
    /// </summary>
    class _CtrlActionTextStyleShadow : _CtrlActionTextStyle
    {
        /// <summary>
        /// Starts unchecked and changes only when SetUIStyle runs.
        /// </summary>
        CheckState m_checkState = CheckState.Unchecked;
        public _CtrlActionTextStyleShadow(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {

                IButton button = Caller as IButton;

                // A checked button turns the shadow off and an unchecked one turns it on; the
                // style is returned even if this step throws.
                bool shadow = !(button.CheckState == CheckState.Checked);
                style.Shadow = shadow;
            }
            catch (Exception ex)
            {
                
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            if (CurrentTextStyle.Shadow)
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
            CheckState cs = CheckState.Unchecked;
            try
            {
                cs = m_checkState;

            }
            catch
            {

            }
            return cs;
        }
    }
}
