/*
 * Sets the text fore color from a color button. ChangeTextStyle copies the button's Color into the
 * given style and returns it. SetUIStyle works the other way, showing the current style's fore
 * color on the button.
 */
using System;
using SuperMap.Data;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleForeColor:_CtrlActionTextStyle
    {
        public _CtrlActionTextStyleForeColor(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {
                IColorButton colorButton = this.Caller as IColorButton;
                // The changeData argument is ignored; the color always comes from the button.
                style.ForeColor = colorButton.Color; 
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            // The same style object is returned even when the assignment failed and was logged.
            return style;
        }

        protected override void SetUIStyle()
        {
            IColorButton colorButton = this.Caller as IColorButton;
            colorButton.Color = this.CurrentTextStyle.ForeColor;
        }
    }
}
