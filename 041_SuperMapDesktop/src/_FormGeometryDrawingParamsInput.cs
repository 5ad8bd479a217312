/*
 * Prompts for one numeric value in a small dialog. OK starts disabled on load and is enabled after
 * each text change only when the text parses as a double. The nested TextBoxNumeric drops key
 * presses other than digits, minus, decimal point, editing and cursor keys. OK sets DialogResult,
 * after which the caller reads ResultValue; Tips and SetErrorText let the caller change the prompt
 * and flag the input.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using System.Diagnostics;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class _FormGeometryDrawingParamsInput : UIForm
    {
        private ErrorProvider m_errorProvider;

        public _FormGeometryDrawingParamsInput()
        {
            InitializeComponent();
            this.Text = CoreResources.String_GeometryDrawing_ParamInput;
            m_labelTips.Text = CoreResources.String_GeometryDrawing_DefaultTips;
            m_buttonOK.Text = Resources.String_Button_OK;
            m_textBoxParam.TextChanged += new EventHandler(m_textBoxParam_TextChanged);
            m_errorProvider = new ErrorProvider();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_buttonOK.Enabled = false;

            m_textBoxParam.Focus();
        }

        /// <summary>
        /// Any edit clears an error set through SetErrorText. Keys are filtered but pasted text is
        /// not, so this parse alone decides whether OK can be pressed. For example, "1-2" typed key
        /// by key passes the filter but fails to parse.
        /// </summary>
        private void m_textBoxParam_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.SetErrorText(string.Empty);

                double result = 0;

                m_buttonOK.Enabled = double.TryParse(m_textBoxParam.Text, out result);
            }
            catch (Exception error)
            {
                Application.ActiveApplication.Output.Output(error.StackTrace, InfoType.Exception);
            }
        }

        internal double ResultValue
        {
            get
            {
                // A failed parse leaves 0. Since OK is enabled only for text that parses, after an
                // OK close this returns the value that was typed.
                double result;

                double.TryParse(m_textBoxParam.Text, out result); ;

                return result;
            }
        }

        internal string Tips
        {
            get
            {
                return m_labelTips.Text;
            }
            set
            {
                // An empty string leaves the current tip in place.
                if (value != string.Empty)
                {
                    m_labelTips.Text = value;
                }
            }
        }

        /// <summary>
        /// 设置错误信息。
        /// </summary>
        /// <param name="error"></param>
        internal void SetErrorText(string error)
        {
            try
            {
                // A null or empty message removes every error the provider shows. Any other
                // message marks the text box with an icon at its bottom-left.
                if (error == null || error == string.Empty)
                {
                    m_errorProvider.Clear();
                }
                else
                {
                    m_errorProvider.SetError(this.m_textBoxParam, error);
                    m_errorProvider.SetIconAlignment(this.m_textBoxParam, ErrorIconAlignment.BottomLeft);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Focus();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private class TextBoxNumeric : UITextBox
        {
            protected override void OnKeyDown(KeyEventArgs e)
            {
                // Here handled = true means the key passes on to the base text box, and false
                // means it is swallowed.
                bool handled = true;
                bool isNumber = ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)) && e.Modifiers != Keys.Shift;
                bool isEditCommand = (e.KeyCode == Keys.A && e.Modifiers == Keys.Control);
                bool isEditKey = ((e.KeyCode == Keys.Z && e.Modifiers == Keys.Control) || (e.KeyCode == Keys.X && e.Modifiers == Keys.Control) || (e.KeyCode == Keys.C && e.Modifiers == Keys.Control) || (e.KeyCode == Keys.V && e.Modifiers == Keys.Control) || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back);
                bool isCursorMove = e.KeyCode == Keys.Up || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Home || e.KeyCode == Keys.End || e.KeyCode == Keys.Return;
                bool isNegative = (e.KeyCode == Keys.OemMinus && e.Modifiers != Keys.Shift) || (e.KeyCode == Keys.Subtract);
                bool isDecimal = (e.KeyCode == Keys.Decimal && e.Modifiers != Keys.Shift) || (e.KeyCode == Keys.OemPeriod);


                // Ctrl+A is not in any allowed set. It is carried out here by SelectAll and then
                // suppressed like any other rejected key.
                if (!isNumber && !isEditKey && !isCursorMove && !isNegative && !isDecimal)
                {
                    if (isEditCommand)
                    {
                        this.SelectAll();
                    }
                    handled = false;
                }

                if (!handled)
                {
                    // SuppressKeyPress also stops the KeyPress event, so the rejected character
                    // never reaches the text.
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
        }
    }
}
