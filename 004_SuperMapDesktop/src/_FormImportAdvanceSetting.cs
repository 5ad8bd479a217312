/*
 * Shows a small modal dialog that gathers one set of import options to apply at once: a target
 * datasource, an encode type and a Mercator-conversion choice. The constructor wires up the
 * controls, and the Load handler fills both drop-downs, so the properties only return real
 * selections once the form has been shown. Each of the two checkboxes enables or disables its own
 * drop-down. The caller reads Alias, EncodeTypeName, SetDatasource, SetEncodeType and
 * ConvertToMercator after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 进出口统一设置窗口
    /// </summary>
    internal partial class _FormImportAdvanceSetting : UIForm
    {
        public _FormImportAdvanceSetting()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource strings replace the designer texts;
            // if a lookup throws, the texts not yet replaced keep their designer values.
            InitialzeResource();
            // Both checkboxes start checked; because the designer leaves them unchecked, this
            // raises CheckedChanged and the handlers set each drop-down's Enabled to true.
            m_checkBoxDS.Checked = true;
            m_checkBoxEncode.Checked = true;
            // The drop-downs are filled on Load, not here, so until the form is shown Alias and
            // EncodeTypeName return an empty string.
            this.Load += new EventHandler(_FormImportAdvanceSetting_Load);
        }

        private void InitialzeResource()
        {
            try
            {
                m_checkBoxConvertToMercator.Text = SuperMap.Desktop.Properties.ChartModuleResources.String_ConvertMector;
                m_labelEncodeType.Text = SuperMap.Desktop.Properties.Resources.String_Label_EncodeType;
                m_labelDesDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
                m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.Text = Properties.CoreResources.String_toolStripButtonAdvanced;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 目标数据源名称
        /// </summary>
        public string Alias
        {
            get
            {
                // Stays empty when nothing is selected, for example when no datasource qualified
                // in FillComboBoxDatasource; otherwise the selected item's Name is returned.
                string alias = string.Empty;
                ComboBoxItem item = m_comboBoxDesDatasource.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    alias = item.Name;
                }
                return alias;
            }
        }

        /// <summary>
        /// 编码方式
        /// </summary>
        public string EncodeTypeName
        {
            get
            {
                string encodeTypeName = string.Empty;
                ComboBoxItem item = m_comboBoxEncodeType.SelectedItem as ComboBoxItem;
                if (item != null)
                {
                    encodeTypeName = item.Name;
                }
                return encodeTypeName;
            }
            set
            {
            }
        }

        /// <summary>
        /// 是否统一设置数据源
        /// </summary>
        public bool SetDatasource
        {
            get
            {
                return m_checkBoxDS.Checked;
            }
        }
        /// <summary>
        /// 是否统一设置编码方式
        /// </summary>
        public bool SetEncodeType
        {
            get
            {
                return m_checkBoxEncode.Checked;
            }
        }

        /// <summary>
        /// 转换成墨卡托投影
        /// </summary>
        public CheckState ConvertToMercator
        {
            get
            {
                // Passes the checkbox's CheckState straight through, so callers get and set
                // Checked, Unchecked or Indeterminate rather than a bool.
                return m_checkBoxConvertToMercator.CheckState;
            }
            set
            {
                m_checkBoxConvertToMercator.CheckState = value;
            }
        }

        private void _FormImportAdvanceSetting_Load(object sender, EventArgs e)
        {
            try
            {
                FillComboBoxDatasource();
                FillComboBoxEncodeType();
            }
            catch
            {
            }
        }

        private void FillComboBoxDatasource()
        {
            try
            {
                m_comboBoxDesDatasource.Items.Clear();
                foreach (Datasource item in Application.ActiveApplication.Workspace.Datasources)
                {
                    // Only connected, writable datasources are offered as import targets; closed
                    // or read-only ones are skipped.
                    if (item != null && item.IsConnected && !item.IsReadOnly)
                    {
                        m_comboBoxDesDatasource.Add(item);
                    }
                }

                if (m_comboBoxDesDatasource.Items.Count > 0)
                {
                    // Preselects the first listed datasource; with an empty list nothing is
                    // selected and Alias stays empty.
                    m_comboBoxDesDatasource.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        private void FillComboBoxEncodeType()
        {
            try
            {
                ComboBoxItem item = new ComboBoxItem();
                // Items are added in the order None, Byte, Int16, Int24, Int32, each pairing an
                // EncodeType value with its display text.
                item = new ComboBoxItem(EncodeType.None, Properties.Resources.String_EncodeType_None);
                m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Byte, Properties.Resources.String_EncodeType_Byte);
                m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int16, Properties.Resources.String_EncodeType_Int16);
                m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int24, Properties.Resources.String_EncodeType_Int24);
                m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int32, Properties.Resources.String_EncodeType_Int32);
                m_comboBoxEncodeType.Items.Add(item);

                // Index 0, None, is the default encode type.
                m_comboBoxEncodeType.SelectedIndex = 0;
            }
            catch
            {
            }
        }


        private void m_checkBoxDS_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the datasource drop-down usable only while the unified datasource option
                // is checked.
                m_comboBoxDesDatasource.Enabled = m_checkBoxDS.Checked;
            }
            catch { }
        }

        private void m_checkBoxEncode_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                m_comboBoxEncodeType.Enabled = m_checkBoxEncode.Checked;
            }
            catch { }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog with OK, which callers check before
            // reading the properties.
            this.DialogResult = DialogResult.OK;
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
