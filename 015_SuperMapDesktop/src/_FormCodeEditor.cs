using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Edits a command's dynamic code and its language. OK keeps the edits; closing otherwise
    /// gives back the code and language it was opened with.
    /// </summary>
    internal class _FormCodeEditor : Form
    {
        private readonly string m_originalCode;
        private readonly CodeType m_originalCodeType;
        private TextBox m_textBoxCode;
        private ComboBox m_comboBoxCodeType;

        internal _FormCodeEditor(string dynamicCode, CodeType codeType)
        {
            m_originalCode = dynamicCode ?? string.Empty;
            m_originalCodeType = codeType;

            this.Text = CustomizeResources.String_CodeEditorTitle;
            this.Size = new Size(600, 450);
            this.StartPosition = FormStartPosition.CenterParent;

            m_comboBoxCodeType = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            m_comboBoxCodeType.Items.Add(CustomizeResources.String_CodeBuildCS);
            m_comboBoxCodeType.Items.Add(CustomizeResources.String_CodeBuildVB);
            m_comboBoxCodeType.SelectedIndex = codeType == CodeType.VB ? 1 : 0;

            m_textBoxCode = new TextBox { Dock = DockStyle.Fill, Multiline = true, AcceptsTab = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = m_originalCode };

            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            panelButtons.Controls.Add(buttonOK);
            panelButtons.Controls.Add(buttonCancel);

            this.Controls.Add(m_textBoxCode);
            this.Controls.Add(m_comboBoxCodeType);
            this.Controls.Add(panelButtons);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
        }

        internal string DynamicCode
        {
            get { return this.DialogResult == DialogResult.OK ? m_textBoxCode.Text : m_originalCode; }
        }

        internal CodeType CodeType
        {
            get
            {
                if (this.DialogResult != DialogResult.OK)
                {
                    return m_originalCodeType;
                }
                return m_comboBoxCodeType.SelectedIndex == 1 ? CodeType.VB : CodeType.CSharp;
            }
        }
    }
}
