/*
 * Maps a text-style font weight to and from a button's text. ChangeTextStyle parses the button
 * text into the style's Weight, and SetUIStyle writes the current style's Weight back as text.
 */
using System;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionTextStyleWeight : _CtrlActionTextStyle
    {
        public _CtrlActionTextStyleWeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override TextStyle ChangeTextStyle(TextStyle style, object changeData)
        {
            try
            {

                try
                {
                    IButton button = Caller as IButton;
                    // Example: the text "700" sets weight 700, while empty or non-numeric text
                    // such as "Bold" throws here and the inner catch falls back to 400.
                    style.Weight = int.Parse(button.Text);


                }
                catch
                {
                    style.Weight = 400;
                }
            }
            catch (Exception ex)
            {
                
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return style;
        }

        protected override void SetUIStyle()
        {

            try
            {
                IButton button = Caller as IButton;
                // If this throws, the stack trace is printed and the button text stays as it was.
                button.Text = CurrentTextStyle.Weight.ToString();


            }
            catch (Exception ex)
            {
                
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
