using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The theme settings dialog: lists the desktop's theme styles, the current one selected; OK gives the
    /// main window the one chosen.
    /// </summary>
    internal class _FormThemeStyle : UIForm
    {
        private ListBox m_listBoxThemeStyles;
        private Button m_buttonOK;
        private Button m_buttonCancel;

        public _FormThemeStyle()
        {
            this.Text = FrameResources.String_ThemeStyleSetting;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            m_listBoxThemeStyles = new ListBox();
            m_listBoxThemeStyles.Dock = DockStyle.Top;
            m_listBoxThemeStyles.DisplayMember = "Name";
            m_buttonOK = new Button();
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            m_buttonOK.DialogResult = DialogResult.OK;
            m_buttonOK.Dock = DockStyle.Bottom;
            m_buttonCancel = new Button();
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            m_buttonCancel.Dock = DockStyle.Bottom;
            this.Controls.Add(m_listBoxThemeStyles);
            this.Controls.Add(m_buttonOK);
            this.Controls.Add(m_buttonCancel);
            this.AcceptButton = m_buttonOK;
            this.CancelButton = m_buttonCancel;

            ThemeStyle current = Application.ActiveApplication.MainForm == null ? null : Application.ActiveApplication.MainForm.ThemeStyle;
            foreach (ThemeStyle style in new ThemeStyle[] { ThemeStyle.Blue, ThemeStyle.Silver, ThemeStyle.Black, ThemeStyle.White, ThemeStyle.DrakGrey })
            {
                int index = m_listBoxThemeStyles.Items.Add(style);
                if (current != null && string.Equals(style.Name, current.Name, StringComparison.OrdinalIgnoreCase))
                {
                    m_listBoxThemeStyles.SelectedIndex = index;
                }
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            ThemeStyle style = m_listBoxThemeStyles.SelectedItem as ThemeStyle;
            if (this.DialogResult == DialogResult.OK && style != null)
            {
                Application.ActiveApplication.MainForm.ThemeStyle = style;
            }
        }
    }
}
