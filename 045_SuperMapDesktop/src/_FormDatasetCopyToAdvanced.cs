/*
 * Implements a modal options dialog through which a _ControlCopyTo receives an optional target
 * datasource, encode type and charset for a dataset copy. Each option pairs a check box with a
 * combo box, and the combo box is enabled only while its box is checked. Selection handlers cache
 * the chosen datasource and encode names in fields. Before the form loads, the caller hands over
 * the copy control with InitialCopyToControl, fills the encode list with FillComboBoxEncodeType,
 * and may switch off the charset option through EnableCharset. On OK, only the checked options are
 * pushed to the copy control, and the dialog closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class _FormDatasetCopyToAdvanced : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Last datasource alias selected in the combo box. Its SelectedIndexChanged handler sets
        /// it, including when the first entry is selected automatically on load.
        /// </summary>
        private string m_strDatasourceName = string.Empty;
        /// <summary>
        /// Last encode type name selected. It is set when FillComboBoxEncodeType selects the first
        /// entry or when the user changes the selection, and stays at its initial value if the list
        /// is never filled.
        /// </summary>
        private string m_strEncodeTypeName = string.Empty;
        /// <summary>
        /// Copy control that receives the chosen options on OK. It is supplied by
        /// InitialCopyToControl and must be set before OK is clicked with any option checked.
        /// </summary>
        private _ControlCopyTo m_datasetCopyToControl;
        /// <summary>
        /// Decides during Load whether the charset list is built. The constructor turns it on, so
        /// only setting EnableCharset to false before the form loads turns it off.
        /// </summary>
        private bool m_bEnableCharset = false;

        public _FormDatasetCopyToAdvanced()
        {
            InitializeComponent();
            m_bEnableCharset = true;
        }

        private void _FormDatasetCopyToAdvanced_Load(object sender, EventArgs e)
        {
            try
            {
                // Labels are localized first, then the controls are reset and the datasource list
                // rebuilt. The charset list is built last, and only when it is enabled.
                ProcessUIString();
                InitializeUIControlsStatus();
                if (m_bEnableCharset)
                {
                    InitalizeCharsetComboBox();
                }
                else
                {
                    // With the charset option off, its check box cannot be ticked, so the combo
                    // box stays empty and OK never sends a charset.
                    m_checkBoxCharset.Enabled = false;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 初始化查看字符集的组合框
        /// </summary>
        private void InitalizeCharsetComboBox()
        {
            try
            {
                // Clearing first keeps a repeated load from duplicating entries. The order of the
                // Add calls below is the order shown to the user.
                m_comboBoxCharset.Items.Clear();  
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.OEM));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.EastEurope));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Thai));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Russian));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Baltic));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Arabic));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hebrew));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Vietnamese));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Turkish));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Greek));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ChineseBIG5));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.GB18030));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Johab));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Hangeul));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ShiftJIS));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.MAC));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Symbol));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.ANSI));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF8));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.UTF7));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Windows1252));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Korean));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Unicode));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.Cyrillic));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.xIA5));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.xIA5German));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.xIA5Swedish));
                m_comboBoxCharset.Items.Add(CommonToolkit.CharsetWrap.GetCharsetName(Charset.xIA5Norwegian));
                // Selects the Default charset's display name, the same name string added above, so
                // the list shows Default when the user enables it.
                m_comboBoxCharset.SelectedItem = CommonToolkit.CharsetWrap.GetCharsetName(Charset.Default);
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// 处理界面控件的字符串
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.DataEditorResources.String_FormDatasetCopyToAdvanced_FormText;

                //按钮
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;

                //label
                this.m_checkBoxDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
                this.m_checkBoxEncodeType.Text = SuperMap.Desktop.Properties.Resources.String_Label_EncodeType;

                //GroupBox
                this.m_groupBox.Text = SuperMap.Desktop.Properties.DataEditorResources.String_GroupBox_ParameterSetting;
                this.m_checkBoxCharset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Charset;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        private void InitializeUIControlsStatus()
        {
            try
            {
                // All options start unchecked with their combo boxes disabled. The check box
                // handlers re-enable a combo box when its box is ticked.
                this.m_checkBoxDatasource.Checked = false;
                this.m_checkBoxEncodeType.Checked = false;
                this.m_checkBoxCharset.Checked = false;
                this.m_comboBoxDatasource.Enabled = false;
                this.m_comboBoxEncodeType.Enabled = false;
                this.m_comboBoxCharset.Enabled = false;

                m_comboBoxDatasource.Items.Clear();
                // Lists only writable datasources, by alias. This is the same test the new-dataset
                // and pyramid commands use to enable themselves.
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    Datasource datasource = Application.ActiveApplication.Workspace.Datasources[i];
                    // 不是只读的，可以存储为当前的文件
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxDatasource.Items.Add(datasource.Alias);
                    }
                }
                // Selecting the first alias fires SelectedIndexChanged, which fills
                // m_strDatasourceName, so OK has a value even if the user never touches the list.
                // With no writable datasources this throws, and the catch leaves the list empty.
                m_comboBoxDatasource.SelectedIndex = 0;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 传入初始化数据集拷贝控件
        /// </summary>
        public void InitialCopyToControl(_ControlCopyTo datasetCopyToControl)
        {
            try
            {
                // Only stores the reference; nothing is sent to the control until OK is clicked.
                m_datasetCopyToControl = datasetCopyToControl;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 目标数据源复选框选中状态发生变化
        /// </summary>
        private void m_checkBoxDatasource_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the check state onto the combo box, so an option can be edited only
                // while it is checked.
                if (this.m_checkBoxDatasource.Checked)
                {
                    this.m_comboBoxDatasource.Enabled = true;
                }
                else
                {
                    this.m_comboBoxDatasource.Enabled = false;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 编码设置复选框选中状态发生变化
        /// </summary>
        private void m_checkBoxEncodeType_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxEncodeType.Checked)
                {
                    this.m_comboBoxEncodeType.Enabled = true;
                }
                else
                {
                    this.m_comboBoxEncodeType.Enabled = false;
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 组装编码combobox
        /// </summary>
        /// <param name="encodeNames"></param>
        public void FillComboBoxEncodeType(string[] encodeNames)
        {
            try
            {
                // Replaces any earlier entries with the caller's names, in array order.
                this.m_comboBoxEncodeType.Items.Clear();
                for (int i = 0; i < encodeNames.Length; i++)
                {
                    this.m_comboBoxEncodeType.Items.Add(encodeNames[i]);
                }
                // Selecting index 0 fires SelectedIndexChanged, which stores the first name in
                // m_strEncodeTypeName. An empty array throws here and a null array throws at the
                // loop; both are swallowed after the list was cleared, leaving the field
                // unchanged.
                this.m_comboBoxEncodeType.SelectedIndex = 0;
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// 取消对话框
        /// </summary>
        private void m_buttonCancle_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, and nothing is sent to the copy
            // control.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定对话框
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each checked option is sent on its own, so unchecked options are never passed to
                // the copy control.
                if (this.m_checkBoxDatasource.Checked)
                {
                    // Sends the cached alias instead of reading the combo box, which relies on the
                    // SelectedIndexChanged handler having stored it.
                    m_datasetCopyToControl.RefreshDatasourceName(m_strDatasourceName);
                }
                
                if (this.m_checkBoxEncodeType.Checked)
                {
                    m_datasetCopyToControl.RefreshEncodeTypeName(m_strEncodeTypeName);
                }

                if (this.m_checkBoxCharset.Checked)
                {
                    // The charset is read directly from the combo box's selected display name
                    // rather than from a cached field.
                    m_datasetCopyToControl.RefreshCharsetName(m_comboBoxCharset.SelectedItem.ToString());
                }

                // Reached only if every call above succeeded. Any exception, for example from a
                // copy control that was never set, is swallowed before this line, so the dialog
                // stays open instead of returning OK.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 目标数据源combobox选中改变
        /// </summary>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When nothing is selected, SelectedItem is null and ToString throws, so the catch
                // keeps the previous name.
                this.m_strDatasourceName = this.m_comboBoxDatasource.SelectedItem.ToString();
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// encodeType选中发生变化
        /// </summary>
        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_strEncodeTypeName = this.m_comboBoxEncodeType.SelectedItem.ToString();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        ///字符集复选框选中状态发生变化
        /// </summary>
        private void m_checkBoxCharset_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_checkBoxCharset.Checked)
                {
                    this.m_comboBoxCharset.Enabled = true;
                }
                else
                {
                    this.m_comboBoxCharset.Enabled = false;
                }
            }
            catch
            {
                // ignored
            }
        }


        /// <summary>
        /// Write-only switch that is read once in the Load handler, so setting it after the form
        /// has loaded does not change the charset controls.
        /// </summary>
        public bool EnableCharset
        {
            set
            {
                m_bEnableCharset = value;
            }
        }
    }
}
