/*
 * Shows a modal dialog where the user picks a point dataset from a datasource and chooses which of
 * its fields give the link ID, center name, maximum weight and center type; callers read these
 * choices through the read-only properties once the dialog closes. On Load the dataset list is
 * limited to point types and each field combo gets its mode, then InitializeSourceDatasource
 * starts a cascade. The datasource handler passes its selection to the dataset combo and calls the
 * dataset handler, which binds all four field combos, presets their names and updates the OK
 * button. Every method except the constructor and the properties catches exceptions and writes the
 * stack trace to the application output instead of rethrowing.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class FormCenterImport : UIForm
    {
        public DatasetVector CenterDataset
        {
            get
            {
                // The as cast yields null both when no dataset is selected and when the selection
                // is not a DatasetVector.
                return m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
            }
        }

        /// <summary>
        /// Each field property returns whatever its combo currently selects, and that combo is
        /// bound to the dataset chosen last, so read these after the dialog returns OK.
        /// </summary>
        public FieldInfo LinkField
        {
            get
            {
                return m_comboBoxLinkField.SelectedField;
            }
        }

        public FieldInfo CenterName 
        {
            get
            {
                return m_comboBoxCenterName.SelectedField;
            }
        }

        public FieldInfo MaxWeightField
        {
            get
            {
                return m_comboBoxMaxWeightField.SelectedField;
            }
        }

        public FieldInfo CenterTypeField
        {
            get
            {
                return m_comboBoxCenterTypeField.SelectedField;
            }
        }

        /// <summary>
        /// The combo configuration waits for the Load event, so none of it runs until the form is
        /// first shown.
        /// </summary>
        public FormCenterImport()
        {
            InitializeComponent();
            CenterToScreen();
            this.Load += FormCenterImport_Load;
        }

        private void FormCenterImport_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeResources();
                // Only Point and PointZ datasets are offered, so CenterDataset can only return a
                // point dataset.
                m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Point, DatasetType.PointZ };
                // The empty first item lets the link field be left unset, and the dataset handler
                // resets it to empty each time the dataset changes.
                m_comboBoxLinkField.IsFirstItemEmpty = true;
                m_comboBoxLinkField.ComboboxFieldMode = ComboBoxField.FieldMode.LinkID;
                m_comboBoxCenterName.ComboboxFieldMode = ComboBoxField.FieldMode.FieldMustConform;
                m_comboBoxMaxWeightField.ComboboxFieldMode = ComboBoxField.FieldMode.FieldMustConformSystem;
                m_comboBoxCenterTypeField.ComboboxFieldMode = ComboBoxField.FieldMode.LinkID;
                // The modes are assigned above, so they are already in place when this cascade
                // first binds a Dataset to the field combos.
                InitializeSourceDatasource();
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged, and the dialog still opens with whatever setup
                // finished before the failure.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 初始化显示和资源

        /// <summary>
        /// 初始化窗口的资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The title and the network labels come from NetworkAnalystResources, while the
                // general labels and buttons come from Resources.
                Text = NetworkAnalystResources.String_ImportNodes;
                m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                m_labelDatasource.Text = Resources.String_Label_Datasource;
                m_labelDataset.Text = Resources.String_Label_Dataset;
                m_labelFilter.Text = NetworkAnalystResources.String_Label_Filter;
                m_labelLinkField.Text = NetworkAnalystResources.String_Label_LinkField;

                m_groupBoxSetting.Text = NetworkAnalystResources.String_Parameters_Setting;
                m_labelCenterName.Text = NetworkAnalystResources.String_Label_CenterName;
                m_labelMaxWeight.Text = NetworkAnalystResources.String_Label_CenterManager_MaxWeight;
                m_labelCenterType.Text = NetworkAnalystResources.String_Label_CenterManager_CenterType;

                m_buttonOK.Text = Resources.String_Button_OK;
                m_buttonCancel.Text = Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 捕获相关控件事件

        /// <summary>
        /// 单击确定按钮所触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the modal dialog with OK. Cancel needs no handler
                // because the designer gives it DialogResult.Cancel and makes it the CancelButton.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据源选中项发生改变时所触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selection may be null, in which case the dataset combo gets no datasource.
                m_comboBoxSourceDataset.Datasource = m_comboBoxSourceDatasource.SelectedDatasource;
                // This is called directly so the field combos and the OK button refresh along with
                // the datasource; the handler ignores its arguments.
                m_comboBoxSourceDataset_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 数据集选择发生改变时所触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no dataset selected, the filter box, its button and all four field combos
                // are disabled.
                bool enable = m_comboBoxSourceDataset.SelectedDataset != null;
                m_textBoxFilter.Enabled = enable;
                m_buttoFilter.Enabled = enable;
                m_comboBoxLinkField.Enabled = enable;
                m_comboBoxCenterName.Enabled = enable;
                m_comboBoxMaxWeightField.Enabled = enable;
                m_comboBoxCenterTypeField.Enabled = enable;
                // All four combos are bound to the same dataset, or to null when nothing is
                // selected.
                m_comboBoxLinkField.Dataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                m_comboBoxCenterName.Dataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                m_comboBoxMaxWeightField.Dataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;
                m_comboBoxCenterTypeField.Dataset = m_comboBoxSourceDataset.SelectedDataset as DatasetVector;

                // The name, weight and type combos are preset by name to CenterName, MaxWeight and
                // CenterType, and the link combo goes back to its empty item.
                m_comboBoxLinkField.SelectedText = string.Empty;
                m_comboBoxCenterName.SelectedText = "CenterName";
                m_comboBoxMaxWeightField.SelectedText = "MaxWeight";
                m_comboBoxCenterTypeField.SelectedText = "CenterType";
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        private void m_buttoFilter_Click(object sender, EventArgs e)
        {
            try
            {
                // The expression dialog is scoped to the single selected dataset, and this button
                // is enabled only when one exists.
                SQLExpressionForm form = new SQLExpressionForm(new Dataset[] { m_comboBoxSourceDataset.SelectedDataset });
                form.SQLSentence = m_textBoxFilter.Text;
                // The filter text changes only on OK, so cancelling keeps the previous expression.
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    m_textBoxFilter.Text = form.SQLSentence;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeSourceDatasource()
        {
            try
            {
                // This runs the datasource-to-dataset cascade for whatever datasource the combo
                // holds when the form loads.
                m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
                CheckOkButtonEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置确定按钮是否可用
        /// </summary>
        private void CheckOkButtonEnable()
        {
            try
            {
                // The dataset is checked only when a datasource is present. For example, a
                // datasource that has no point datasets leaves SelectedDataset null, so OK stays
                // disabled.
                bool enable = m_comboBoxSourceDatasource.SelectedDatasource != null;
                if (enable)
                {
                    enable = m_comboBoxSourceDataset.SelectedDataset != null;
                }

                m_buttonOK.Enabled = enable;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
