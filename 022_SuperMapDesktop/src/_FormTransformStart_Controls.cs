/*
 * The dialog collects the settings for a transformation run: the dataset to adjust, a reference
 * dataset, and whether and where to save the result under a new name. The constructor builds the
 * controls and sets a default name, and OnLoad fills the datasource lists from the workspace and
 * picks defaults. Selection handlers refill the dataset lists through ResetDatasource. Changes to
 * the name or the result datasource run TipValidDatasetName and then CheckOkButtonEnabled, and the
 * second call has the final say on whether OK is enabled. On OK, the choices are written into the
 * TransformationData object passed to the constructor, which the caller reads after the dialog
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.Analyst.NetworkAnalyst;
using System.Diagnostics;
using SuperMap.Desktop.Controls;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
	public partial class _FormTransformStart : SuperMap.Desktop.UI.UIForm
	{
        internal _FormTransformStart(TransformationData transformationData)
        {
            InitializeComponent();
            m_comboBoxReferDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxReferDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxResultDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxTargetDataset.DropDownStyle = ComboBoxStyle.DropDownList;
            m_comboBoxTargetDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            // Checked is set before the handler is attached, so the handler does not run here and
            // the result controls keep their default enabled state.
            m_checkBoxResave.Checked = true;
            m_checkBoxResave.CheckedChanged += new System.EventHandler(this.m_checkBoxResave_CheckedChanged);
            m_transformationData = transformationData;
            InitializeResource();
            // At this point no target dataset is selected and the result list is still empty, so
            // the name becomes "Result_adjust". The TextChanged validation this triggers turns OK
            // off because no target dataset is selected.
            ResSetSaveName();
        }

        /// <summary>
        /// Only the enabled state of the result controls changes here; the OK button keeps whatever
        /// state the other handlers last gave it.
        /// </summary>
        private void m_checkBoxResave_CheckedChanged(object sender, EventArgs e)
        {
            m_comboBoxResultDatasource.Enabled = m_checkBoxResave.Checked;
            m_textBoxDatasetName.Enabled = m_checkBoxResave.Checked;
        }

        private void InitializeResource()
        {
            this.Text = AssistanceResources.String_TransfernationPreSetTitle;
            this.m_groupBoxtargetLayer.Text = AssistanceResources.String_Transfernation_TargetLayer;
            this.m_labelTargetDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelTargetDataset.Text = Resources.String_Label_Dataset;
            this.m_groupBoxReference.Text = AssistanceResources.String_Transfernation_ReferLayer;
            this.m_labelReferDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelReferDataset.Text = Resources.String_Label_Dataset;
            this.m_checkBoxResave.Text = AssistanceResources.String_Transfernation_Resave;
            this.m_labelResaveDatasource.Text = Resources.String_Label_Datasource;
            this.m_labelDatasetName.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            // The error provider is created here rather than in the designer, and its icon is
            // placed to the left of the name box with 2 pixels of padding.
            this.m_errorProvider = new ErrorProvider();
            this.m_errorProvider.SetIconAlignment(this.m_textBoxDatasetName, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.m_errorProvider.SetIconPadding(this.m_textBoxDatasetName, 2);
        }


        protected override void  OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.AddDatasource();
            // Run after the lists and defaults are filled so that the OK state matches the
            // selections.
            this.CheckOkButtonEnabled();
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Transformation);
        }

        private void m_textBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            TipValidDatasetName();
            this.CheckOkButtonEnabled();
        }

        /// <summary>
        /// Marks the name box with an error and disables OK when a result datasource is selected
        /// and rejects the name. Otherwise it clears the error and enables OK only if a result
        /// datasource exists. Its callers then run CheckOkButtonEnabled, which can turn OK off
        /// again.
        /// </summary>
        private void TipValidDatasetName()
        {
            Datasource datasource = m_comboBoxResultDatasource.SelectedDatasource;

            if (datasource != null && !datasource.Datasets.IsAvailableDatasetName(this.m_textBoxDatasetName.Text))
            {
                string infoMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_InvalidDatasetName, this.m_textBoxDatasetName.Text);
                this.m_errorProvider.SetError(this.m_textBoxDatasetName, infoMessage);
                this.m_buttonOK.Enabled = false;
            }
            else
            {
                this.m_errorProvider.SetError(this.m_textBoxDatasetName, "");
                if (datasource != null)
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
        }

        private void AddDatasource()
        {
            try
            {
                m_comboBoxTargetDatasource.Items.Clear();
                m_comboBoxReferDatasource.Items.Clear();

                m_comboBoxResultDatasource.Items.Clear();
                // Every workspace datasource goes to the target and reference lists, but only
                // writable ones go to the result list.
                Datasource[] allDatasource = new Datasource[Application.ActiveApplication.Workspace.Datasources.Count];
                List<Datasource> allReadWriteDatasource = new List<Datasource>();
                for (int i = 0; i < allDatasource.Length; i++)
                {
                    allDatasource[i] = Application.ActiveApplication.Workspace.Datasources[i];
                    if (!allDatasource[i].IsReadOnly)
                    {
                        allReadWriteDatasource.Add(allDatasource[i]);
                    }
                }

                m_comboBoxTargetDatasource.AddRange(allDatasource);
                m_comboBoxReferDatasource.AddRange(allDatasource);
                Datasource datasource = null;
                // With no writable datasource, OK stays disabled, no defaults are chosen and the
                // datasource selection handlers are never attached.
                if (allReadWriteDatasource.Count == 0)
                {
                    m_buttonOK.Enabled = false;
                }
                else
                {
                    m_comboBoxResultDatasource.AddRange(allReadWriteDatasource.ToArray());
                    //设置激活地图的参数作为默认选定值
                    this.m_comboBoxTargetDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxTargetDatasource_SelectedIndexChanged);
                    this.m_comboBoxReferDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxReferDatasource_SelectedIndexChanged);

                    // Each later source of a default replaces the one before it: first the first
                    // writable datasource, then the datasource of the first active dataset, and
                    // last the first active datasource.
                    datasource = allReadWriteDatasource[0];
                    Dataset datasetDefault = null;
                    if (Application.ActiveDatasets != null && Application.ActiveDatasets.Length > 0)
                    {
                        datasetDefault = Application.ActiveDatasets[0];
                        datasource = datasetDefault.Datasource;
                    }
                    if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                    {
                        datasource = Application.ActiveDatasources[0];
                    }

                    // The handlers are attached before these selections, so choosing the defaults
                    // can refill the dataset lists.
                    m_comboBoxTargetDatasource.SelectedDatasource = datasource;
                    m_comboBoxReferDatasource.SelectedDatasource = datasource;

                    // The result must be writable, so a read-only default falls back to the first
                    // writable datasource.
                    if (datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.SelectedDatasource = allReadWriteDatasource[0];
                    }
                    else
                    {
                        m_comboBoxResultDatasource.SelectedDatasource = datasource;
                    }

                    // The active dataset is selected only after the target dataset list has been
                    // filled. The save name is then rebuilt from its name.
                    if (datasetDefault != null)
                    {
                        m_comboBoxTargetDataset.SelectedDataset = datasetDefault;
                        ResSetSaveName();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure is only logged, and the dialog keeps whatever was filled before it.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_comboBoxReferDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = m_comboBoxReferDatasource.SelectedDatasource;
            // Passing false makes ResetDatasource enable OK without selecting a dataset. The blank
            // entry added next goes at index 0, ahead of the datasets.
            ResetDatasource(datasource, m_comboBoxReferDataset, false);
            m_comboBoxReferDataset.Items.Insert(0, "");
            this.CheckOkButtonEnabled();
        }

        /// <summary>
        /// Builds the default save name. For example, a target dataset "Roads" gives
        /// "Roads_adjust", and no target gives "Result_adjust". The result datasource then turns
        /// the name into one it reports as available. Setting the text triggers the validation in
        /// the TextChanged handler.
        /// </summary>
        private void ResSetSaveName()
        {
            try
            {
                string name = "Result_adjust";
                if (m_comboBoxTargetDataset.SelectedDataset != null)
                {
                    name = m_comboBoxTargetDataset.SelectedDataset.Name + "_adjust";
                }
                Datasource datasource = m_comboBoxResultDatasource.SelectedDatasource;
                if (datasource != null)
                {
                    name = datasource.Datasets.GetAvailableDatasetName(name);
                }
                this.m_textBoxDatasetName.Text = name;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            Datasource datasource = m_comboBoxTargetDatasource.SelectedDatasource;
            ResetDatasource(datasource, m_comboBoxTargetDataset, true);
            // A read-only target datasource forces resave on and locks the checkbox, and a prompt
            // is written to the output. A writable one unlocks the checkbox and makes the result
            // datasource follow the target.
            if (datasource.IsReadOnly)
            {
                m_checkBoxResave.Checked = true;
                m_checkBoxResave.Enabled = false;
                Application.ActiveApplication.Output.Output(AssistanceResources.String_Transformation_DatasourceReadonly, InfoType.PromptMessage);
            }
            else
            {
                m_checkBoxResave.Enabled = true;
                m_comboBoxResultDatasource.SelectedDatasource = datasource;
            }
        }

        /// <summary>
        /// Refills the combo with the datasource's datasets, leaving out link table, tabular and
        /// topology types. With needDataset set, it selects the first remaining dataset and enables
        /// OK only if at least one remains. Otherwise it enables OK regardless of the list.
        /// </summary>
        internal void ResetDatasource(Datasource datasource, ComboBoxDataset comboBox, bool needDataset)
        {
            comboBox.Items.Clear();

            List<Dataset> datasets = new List<Dataset>();
            for (int i = 0; i < datasource.Datasets.Count; i++)
            {
                Dataset dataset = datasource.Datasets[i];
                if (dataset.Type != DatasetType.LinkTable && dataset.Type != DatasetType.Tabular && dataset.Type != DatasetType.Topology)
                {
                    datasets.Add(dataset);
                }
            }

            comboBox.AddRange(datasets.ToArray());
            if (needDataset)
            {
                if (datasets.Count > 0)
                {
                    comboBox.SelectedDataset = datasets[0];
                }
                this.m_buttonOK.Enabled = (datasets.Count > 0);
            }
            else
            {
                this.m_buttonOK.Enabled = true;
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
             try
             {
                // When resave is checked and the name is rejected, the failure is recorded and a
                // message is shown, and the dialog stays open.
                if (m_checkBoxResave.Checked && !m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxDatasetName.Text))
                {
                    string infoMessage = string.Format(SuperMap.Desktop.Properties.AssistanceResources.String_InvalidDatasetName, this.m_textBoxDatasetName.Text);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.Transformation);
                    MessageBox.Show(infoMessage);
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                    // The result datasource and name are copied even when resave is unchecked;
                    // IsResaveDataset tells the caller whether to use them.
                    m_transformationData.OriginalDataset = m_comboBoxTargetDataset.SelectedDataset;
                    m_transformationData.ReferDataset = m_comboBoxReferDataset.SelectedDataset;
                    m_transformationData.IsResaveDataset = m_checkBoxResave.Checked;
                    m_transformationData.ResaveDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                    m_transformationData.ResaveName = this.m_textBoxDatasetName.Text;
                    this.Close();
                }
             }
             catch (System.Exception ex)
             {
                 // Exceptions are logged with the transformation function id, and the dialog stays
                 // open.
                 Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.Transformation);
             }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_comboBoxTargetDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckOkButtonEnabled();
        }

        /// <summary>
        /// Name availability depends on the result datasource, so the name is checked again
        /// whenever that datasource changes.
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            TipValidDatasetName();
            CheckOkButtonEnabled();
        }

        /// <summary>
        /// OK needs a target dataset. When resave is checked, it also needs a result datasource
        /// that accepts the current name; the reference dataset is not checked. For example, with a
        /// target selected and resave unchecked, OK is enabled whatever the name box holds.
        /// </summary>
        private void CheckOkButtonEnabled()
        {
            try
            {
                //判断确定按钮是否能用
                bool enabled = m_comboBoxTargetDataset.SelectedDataset != null;
                if (enabled && m_checkBoxResave.Checked)
                {
                    if (m_comboBoxResultDatasource.SelectedDatasource == null || !m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxDatasetName.Text))
                    {
                        enabled = false;
                    }
                }

                this.m_buttonOK.Enabled = enabled;
            }
            catch (System.Exception ex)
            {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

    }
}
