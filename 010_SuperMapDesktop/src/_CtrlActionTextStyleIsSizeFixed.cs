/*
 * Toggles whether text size is fixed and recomputes the font height for the new mode.
 * ChangeTextStyle converts the current height to a font size through the active layout using the
 * old fixed flag. It then stores a height suited to the new flag before switching it, and
 * SetUIStyle caches IsSizeFixed for Check.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    // 设置文本固定大小
    internal class _CtrlActionTextStyleIsSizeFixed : _CtrlActionTextStyle
    {
        private CheckState m_checkState;

        public _CtrlActionTextStyleIsSizeFixed(IBaseItem caller, IForm formClass)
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
                double fontSize = CommonToolkit.FontWrap.MapHeightToFontSize(style.FontHeight, (((Application.ActiveForm) as IFormLayout).MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout, style.IsSizeFixed);
                // For example, a font size of 2.83 gives 10 here, and the fixed branch then stores
                // 10 / 10 = 1 as the font height.
                double fontHeight = fontSize/0.283;
                // The new state is the opposite of the button's check state.
                bool fixedState = item.CheckState != CheckState.Checked;
                if (fixedState)
                {
                    style.FontHeight = fontHeight / 10;
                }
                else
                {
                    // The non-fixed branch drops the value computed above and converts the font
                    // size back to a layout height for the non-fixed mode.
                    fontHeight = CommonToolkit.FontWrap.FontSizeToMapHeight(fontSize, (((Application.ActiveForm) as IFormLayout).MapLayoutControl as SuperMap.UI.MapLayoutControl).MapLayout, fixedState);
                    style.FontHeight = fontHeight;
                }
                // Set last because the conversion at the start reads the old flag from this same
                // style.
                style.IsSizeFixed = fixedState;
                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            if (this.CurrentTextStyle.IsSizeFixed)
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
