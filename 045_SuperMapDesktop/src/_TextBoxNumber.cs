/*
 * Keeps a TextBox's text numeric. On the Enter key, when focus arrives and when focus leaves, the
 * text is parsed as a double, rewritten from that value, and UpdateInfo is raised.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace SuperMap.Desktop  
{
    internal class _TextBoxNumber : System.Windows.Forms.TextBox
    {
        public delegate void UpdateInfoEvent();

        public event UpdateInfoEvent UpdateInfo;


        public _TextBoxNumber()
        {
            double x = 0;
            this.Text = x.ToString();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return)
            {
                this.ValidateNumberValue();
            }
        }

        /// <summary>
        /// Text that fails to parse becomes 0, so "abc" or an empty box turns into "0". Parsing
        /// follows the current culture; where "." is the decimal separator, "2.50" becomes "2.5".
        /// </summary>
        private void ValidateNumberValue()
        {
            double x = 0;
            try
            {
                x = Convert.ToDouble(this.Text);
            }
            catch
            {
            }
            this.Text = x.ToString();
            // UpdateInfo fires on every check, even when the value has not changed.
            if (this.UpdateInfo!= null)
            {
                this.UpdateInfo();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.ValidateNumberValue();
            this.SelectionLength = 0;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.ValidateNumberValue();
            this.SelectAll();
        }
    }
}
