// Stands in for DevAge.Windows.Forms.DevAgeTextBoxButton (DevAge library not available): a text box with a button at its right.
using System;
using System.Windows.Forms;

namespace DevAge.Windows.Forms
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class DevAgeTextBoxButton : UserControl
    {
        private readonly DevAgeTextBox m_textBox = new DevAgeTextBox();
        private readonly System.Windows.Forms.Button m_button = new System.Windows.Forms.Button();
        private DevAge.Drawing.BorderStyle m_borderStyle = DevAge.Drawing.BorderStyle.System;

        public DevAgeTextBoxButton()
        {
            m_button.Text = "...";
            m_button.Width = 20;
            m_button.Dock = DockStyle.Right;
            m_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            m_textBox.Dock = DockStyle.Fill;
            Controls.Add(m_textBox);
            Controls.Add(m_button);
        }

        public DevAgeTextBox TextBox { get { return m_textBox; } }

        public System.Windows.Forms.Button Button { get { return m_button; } }

        public new DevAge.Drawing.BorderStyle BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                base.BorderStyle = value == DevAge.Drawing.BorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public DevAge.ComponentModel.Validator.IValidator Validator
        {
            get { return m_textBox.Validator; }
            set { m_textBox.Validator = value; }
        }

        public object Value
        {
            get { return m_textBox.Value; }
            set { m_textBox.Value = value; }
        }
    }
}
