using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 导出点到数据集的设置（no file held it; written from _FormGridValueQuery, which creates a point dataset named
    /// DatasetName in SelectedDatasource with a double field ZFieldName）
    /// </summary>
    internal class _FormSetExportDatasetPoint : UIForm
    {
        private ComboBoxDatasource m_comboBoxDatasource;
        private TextBox m_textBoxDatasetName;
        private TextBox m_textBoxZFieldName;
        private Button m_buttonOK;

        public _FormSetExportDatasetPoint()
        {
            Label labelDatasource = new Label { Text = "Datasource", Left = 12, Top = 15, Width = 80 };
            Label labelDataset = new Label { Text = "Dataset", Left = 12, Top = 43, Width = 80 };
            Label labelZ = new Label { Text = "Z field", Left = 12, Top = 71, Width = 80 };
            m_comboBoxDatasource = new ComboBoxDatasource { Left = 96, Top = 12, Width = 160 };
            m_textBoxDatasetName = new TextBox { Left = 96, Top = 40, Width = 160, Text = "GridValuePoint" };
            m_textBoxZFieldName = new TextBox { Left = 96, Top = 68, Width = 160, Text = "Z" };
            m_buttonOK = new Button { Text = Resources.String_Button_OK, DialogResult = DialogResult.OK, Left = 100, Top = 100 };
            Button buttonCancel = new Button { Text = Resources.String_Button_Cancel, DialogResult = DialogResult.Cancel, Left = 181, Top = 100 };
            m_comboBoxDatasource.SelectedIndexChanged += new EventHandler(CheckOK);
            m_textBoxDatasetName.TextChanged += new EventHandler(CheckOK);
            m_textBoxZFieldName.TextChanged += new EventHandler(CheckOK);
            Controls.AddRange(new Control[] { labelDatasource, labelDataset, labelZ, m_comboBoxDatasource, m_textBoxDatasetName, m_textBoxZFieldName, m_buttonOK, buttonCancel });
            AcceptButton = m_buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(268, 134);
            CheckOK(this, EventArgs.Empty);
        }

        public Datasource SelectedDatasource
        {
            get { return m_comboBoxDatasource.SelectedDatasource; }
        }

        public string DatasetName
        {
            get { return m_textBoxDatasetName.Text; }
        }

        public string ZFieldName
        {
            get { return m_textBoxZFieldName.Text; }
        }

        // OK needs a writable target, a dataset name and a field name.
        private void CheckOK(object sender, EventArgs e)
        {
            m_buttonOK.Enabled = SelectedDatasource != null && !SelectedDatasource.IsReadOnly
                && DatasetName.Trim().Length > 0 && ZFieldName.Trim().Length > 0;
        }
    }
}
