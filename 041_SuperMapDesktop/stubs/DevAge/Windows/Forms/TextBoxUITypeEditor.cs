// Stands in for DevAge.Windows.Forms.TextBoxUITypeEditor (DevAge library not available): a text box whose button opens the value's UITypeEditor.
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevAge.Windows.Forms
{
    [System.ComponentModel.ToolboxItem(false)]
    internal class TextBoxUITypeEditor : DevAgeTextBoxButton, IServiceProvider, IWindowsFormsEditorService
    {
        private UITypeEditor m_uiTypeEditor;
        private Form m_dropDownForm;

        public TextBoxUITypeEditor()
        {
            Button.Click += new EventHandler(Button_Click);
        }

        public UITypeEditor UITypeEditor
        {
            get { return m_uiTypeEditor; }
            set { m_uiTypeEditor = value; }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (m_uiTypeEditor == null)
                return;
            object value;
            if (!TextBox.IsValidValue(out value))
                value = null;
            Value = m_uiTypeEditor.EditValue(DevAge.ComponentModel.EmptyTypeDescriptorContext.Empty, this, value);
            TextBox.Focus();
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }

        void IWindowsFormsEditorService.CloseDropDown()
        {
            if (m_dropDownForm != null)
                m_dropDownForm.Close();
        }

        void IWindowsFormsEditorService.DropDownControl(Control control)
        {
            using (m_dropDownForm = new Form())
            {
                m_dropDownForm.FormBorderStyle = FormBorderStyle.None;
                m_dropDownForm.ShowInTaskbar = false;
                m_dropDownForm.StartPosition = FormStartPosition.Manual;
                m_dropDownForm.Location = PointToScreen(new System.Drawing.Point(0, Height));
                m_dropDownForm.ClientSize = control.Size;
                control.Dock = DockStyle.Fill;
                m_dropDownForm.Controls.Add(control);
                m_dropDownForm.Deactivate += delegate { m_dropDownForm.Close(); };
                m_dropDownForm.ShowDialog(this);
                m_dropDownForm.Controls.Remove(control);
            }
            m_dropDownForm = null;
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog)
        {
            return dialog.ShowDialog(this);
        }
    }
}
