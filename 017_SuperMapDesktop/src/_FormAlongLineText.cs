using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 沿线文本：asks for the text to lay along a line; AlongTextChanged follows each edit so the
    /// map window can preview it.
    /// </summary>
    internal class _FormAlongLineText : UIForm
    {
        private readonly Label m_label = new Label();
        private readonly TextBox m_textBox = new TextBox();
        private readonly Button m_buttonOK = new Button();
        private readonly Button m_buttonCancel = new Button();

        internal event EventHandler AlongTextChanged;

        public _FormAlongLineText()
        {
            Text = MapViewResources.String_AlongLineTitle;
            ClientSize = new Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            m_label.Text = MapViewResources.String_AlongLineText;
            m_label.Bounds = new Rectangle(12, 12, 276, 18);
            m_textBox.Bounds = new Rectangle(12, 34, 276, 20);
            m_textBox.TextChanged += delegate(object sender, EventArgs e)
            {
                if (AlongTextChanged != null)
                {
                    AlongTextChanged(this, e);
                }
            };
            m_buttonOK.Text = Resources.String_Button_OK;
            m_buttonOK.Bounds = new Rectangle(132, 66, 75, 23);
            m_buttonOK.DialogResult = DialogResult.OK;
            m_buttonCancel.Text = Resources.String_Button_Cancel;
            m_buttonCancel.Bounds = new Rectangle(213, 66, 75, 23);
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            Controls.AddRange(new Control[] { m_label, m_textBox, m_buttonOK, m_buttonCancel });
        }

        public string AlongText
        {
            get { return m_textBox.Text; }
        }
    }
}
