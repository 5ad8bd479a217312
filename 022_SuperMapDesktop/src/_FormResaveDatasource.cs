/*
 * A dialog that asks whether to save results into a datasource and which one to use. The
 * constructor builds the UI and loads localized text. It then sets the check box from its argument
 * and lists the aliases of the writable datasources in the active workspace, selecting the first.
 * Choosing an alias looks it up and stores the datasource in ResaveDatasouce. Toggling the check
 * box records NeedResave and enables or disables the combo. Callers read both properties after the
 * dialog closes.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 是否重新保存内置数据源中的数据对话框。
    /// </summary>
    public partial class _FormResaveDatasource : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 显示信息的字符串的变量。
        /// </summary>
        private string m_strDatasourceName = string.Empty;//数据源名称
        /// <summary>
        /// 工作空间变量。
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// 数据源的变量。
        /// </summary>
        private SuperMap.Data.Datasource m_datasource;
        /// <summary>
        /// 是否需要重新保存的变量。
        /// </summary>
        private bool m_bNeedResave;//是否需要重新保存
        /// <summary>
        /// 获取或设置是否重新保存的属性。
        /// </summary>
        public bool NeedResave
        {
            get
            {
                return m_bNeedResave;
            }
            set
            {
                m_bNeedResave = value;
            }
        }
        /// <summary>
        /// 获取重新保存数据源的属性。
        /// </summary>
        public SuperMap.Data.Datasource ResaveDatasouce
        {
            get
            {
                return m_datasource;
            }

            set
            {
                // A null value is ignored, so a lookup that yields nothing keeps the previous
                // datasource.
                if (value != null)
                {
                    m_datasource = value;
                }
            }
        }
        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="bNeedResave">是否需要重新保存。</param>
        public _FormResaveDatasource(bool bNeedResave)
        {
            try
            {
                InitializeComponent();
                ProcessUIString();
                // The workspace must be set before UpdateComboBoxDatasource, which enumerates its
                // datasources.
                m_workspace = Application.ActiveApplication.Workspace;
                // When bNeedResave is true, this raises CheckedChanged, which copies the value
                // into m_bNeedResave. When it is false, no event fires and the field keeps its
                // default of false.
                this.m_checkBoxResave.Checked = bNeedResave;
                // Selecting the first item here raises SelectedIndexChanged. As a result,
                // ResaveDatasouce already holds the first writable datasource when the dialog
                // opens.
                UpdateComboBoxDatasource();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// 程序资源中读取本地化的字符串程序到对话框中。
        /// </summary>
        private void ProcessUIString()
        {
            try
            {
                // Any missing resource is silently skipped, leaving the designer's default
                // captions.
                this.Text = SuperMap.Desktop.Properties.AssistanceResources.String_GroupResaveDatasource;
                this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                this.m_groupBox.Text = SuperMap.Desktop.Properties.AssistanceResources.String_Transformation_ColumnSaveAsDatasource;
                this.m_labelResaveDatasource.Text = SuperMap.Desktop.Properties.AssistanceResources.String__LabelResaveDatasource;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 更新对话框的combobox中显示的信息。
        /// </summary>
        private void UpdateComboBoxDatasource()
        {
            try
            {
                string sourceAlias = null;
                SuperMap.Data.Datasource datasource = null;
                this.m_comboBoxDatasource.Items.Clear();
                for (int i = 0; i < m_workspace.Datasources.Count; i++)
                {
                    datasource = m_workspace.Datasources[i];
                    // Read-only datasources are left out, since results cannot be written to them.
                    if (datasource.IsReadOnly == false)
                    {
                        sourceAlias = datasource.Alias;
                        this.m_comboBoxDatasource.Items.Add(sourceAlias);
                    }
                }
                // With no writable datasource nothing is selected, and ResaveDatasouce stays null.
                if (this.m_comboBoxDatasource.Items.Count != 0)
                {

                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// 当数据源选项发生更改时，数据源名称更新。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件对象</param>
        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo text is a datasource alias, which serves directly as the lookup key.
                string strAlias = this.m_comboBoxDatasource.Text;
                this.ResaveDatasouce = this.m_workspace.Datasources[strAlias];
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }
        /// <summary>
        /// 当另存结果数据的check状态发生改变时。
        /// </summary>
        /// <param name="sender">事件发送者。</param>
        /// <param name="e">事件对象</param>
        private void m_checkBoxResave_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The datasource choice is editable only while saving is requested.
                this.m_bNeedResave = this.m_checkBoxResave.Checked;
                if (this.m_bNeedResave)
                {
                    this.m_comboBoxDatasource.Enabled = true;
                }
                else
                {
                    this.m_comboBoxDatasource.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
            }
        }

    }
}
