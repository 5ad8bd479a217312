/*
 * Text color button. ChangeTextStyle copies the color button's current color into the text style.
 * SetUIStyle pushes the current text style's fore color back to the button.
 */
using System;
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextStyleForeColor : _CtrlActionTextStyle
    {
        public _CtrlActionTextStyleForeColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override SuperMap.Data.TextStyle ChangeTextStyle(SuperMap.Data.TextStyle style, object changeData)
        {
            try
            {
                IColorButton btnForeColor = this.Caller as IColorButton;
                // The changeData argument is not used; the color comes only from the button.
                style.ForeColor = btnForeColor.Color;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {
            IColorButton btnForeColor = this.Caller as IColorButton;
            // Sets the button's color from CurrentTextStyle.
            btnForeColor.Color = this.CurrentTextStyle.ForeColor;
        }
    }
}
