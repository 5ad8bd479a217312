/*
 * Toggles the shadow flag of text styles and shows the current shadow state as a check mark.
 * ChangeTextStyle takes the new flag from the caller button. SetUIStyle stores
 * CurrentTextStyle.Shadow in m_checkState, and Check returns that stored value. The mark therefore
 * changes only when SetUIStyle is called.
 */
using System;

using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Layout;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 文本风格阴影
	/// </summary>
	internal class _CtrlActionTextStyleShadow:_CtrlActionTextStyle
	{
		/// <summary>
		/// Holds the last shadow state seen by SetUIStyle. It starts as Unchecked.
		/// </summary>
		System.Windows.Forms.CheckState m_checkState;

		public _CtrlActionTextStyleShadow(IBaseItem caller, IForm formClass)
			:base(caller,formClass)
		{
			m_checkState = System.Windows.Forms.CheckState.Unchecked;
		}

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                // If Caller is not an IButton, button is null and the next line throws. The style
                // is then logged and returned with Shadow unchanged.
                IButton button = this.Caller as IButton;
                // The state is inverted: a Checked button yields false, and Unchecked or
                // Indeterminate yields true. The new shadow is therefore the opposite of what the
                // button shows.
                bool state = button.CheckState == System.Windows.Forms.CheckState.Checked ? false : true;
                style.Shadow = state;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return style;
        }

        protected override void SetUIStyle()
        {
            if (CurrentTextStyle.Shadow)
            {
                m_checkState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                m_checkState = System.Windows.Forms.CheckState.Unchecked;
            }
        }

        /// <summary>
        /// 是否被Check
        /// </summary>
        public override System.Windows.Forms.CheckState Check()
        {
            System.Windows.Forms.CheckState state = System.Windows.Forms.CheckState.Unchecked;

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
