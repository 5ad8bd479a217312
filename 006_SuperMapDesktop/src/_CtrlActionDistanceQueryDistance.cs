/*
 * Command bound to a text box that holds a distance. Run checks that the box text parses as a
 * double and, if it does not, writes 100 back into the box. The command is enabled only while the
 * active form is a map form.
 */
using System;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDistanceQueryDistance : CtrlAction
    {
        public _CtrlActionDistanceQueryDistance()
        {
        }

        #region 重载基类方法

        public override void Run()
        {
            try
            {
               // If Caller is not an ITextBox, the cast gives null and the outer catch logs the
               // failure.
               ITextBox textDistance = this.Caller as ITextBox;
               string strDistance = textDistance.Text;
               
               try
               {
                   // Parsed only to validate the text, and the value is discarded; empty text or
                   // text such as "abc" throws and is replaced with 100.
                   double.Parse(strDistance);
               }
               catch
               {
                   textDistance.Text = "100";
               }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = Application.ActiveForm != null && Application.ActiveForm is IFormMap;
            }
            catch
            {
            }
            return enable;
        }
        #endregion
    }
}
