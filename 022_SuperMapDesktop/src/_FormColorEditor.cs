using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The editor that the colour manager opens to add (row index -1) or edit one custom colour: its name, and its
    /// colour picked with the colour dialog. The manager reads SelectedColor and ColorName after OK.
    /// </summary>
    internal class _FormColorEditor : Form
    {
        private TextBox m_textBoxName;
        private Button m_buttonColor;

        public _FormColorEditor(Color color, string name, int rowIndex)
        {
            Text = rowIndex == -1 ? "New Colour" : "Edit Colour";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 110);
            Controls.Add(new Label { Text = "Name:", Location = new Point(12, 15), AutoSize = true });
            m_textBoxName = new TextBox { Name = "m_textBoxName", Text = name, Location = new Point(80, 12), Width = 168 };
            Controls.Add(m_textBoxName);
            Controls.Add(new Label { Text = "Colour:", Location = new Point(12, 45), AutoSize = true });
            m_buttonColor = new Button { Name = "m_buttonColor", BackColor = color, Location = new Point(80, 40), Width = 168, FlatStyle = FlatStyle.Flat };
            m_buttonColor.Click += new EventHandler(m_buttonColor_Click);
            Controls.Add(m_buttonColor);
            Button buttonOK = new Button { Name = "m_buttonOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(92, 76) };
            Button buttonCancel = new Button { Name = "m_buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(173, 76) };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        public Color SelectedColor
        {
            get { return m_buttonColor.BackColor; }
        }

        public string ColorName
        {
            get { return m_textBoxName.Text; }
        }

        private void m_buttonColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog { Color = m_buttonColor.BackColor, FullOpen = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_buttonColor.BackColor = dialog.Color;
                }
            }
        }
    }
}
