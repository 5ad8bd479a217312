/*
 * Dialog that converts the theme of the layer selected in the layers tree into a new vector
 * dataset in a chosen writable datasource. On load it localizes the captions, creates the error
 * provider, hooks the datasource and cancel handlers, fills the datasource list and then proposes
 * a dataset name from the layer caption. Each datasource change and each edit of the name runs the
 * same availability check, which flags the name and disables OK when it is not available. OK calls
 * the layer's ThemeToDatasetVector with the chosen datasource and name, reports the outcome to the
 * output window and closes the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    public partial class _FormSaveThemeAsDataset : UIForm
    {
        public _FormSaveThemeAsDataset()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the error provider and the SelectedIndexChanged handler must exist
        /// before the list is filled, because setting the first selection raises that event and
        /// runs the name check, and the proposed name is taken from the datasource chosen in the
        /// second step.
        /// </summary>
        private void _FormSaveMapLabelAsText_Load(object sender, EventArgs e)
        {
            this.InitializeResources();
            this.InitializeResultDatasource();
            this.InitializeNewDatasetName();
        }

        private void InitializeResources() 
        {
            this.Text = MapViewResources.String_SaveMapLabelAsCAD;
            m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
            m_labelResultDataset.Text = SuperMap.Desktop.Properties.Resources.String_Label_Dataset;
            m_buttonOK.Text = Properties.Resources.String_Button_OK;
            m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;

            // CheckDatasetNameEnabled uses this provider, so it has to be created before any
            // selection or text change can fire that check.
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();

            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);

        }
        /// <summary>
        /// The designer also registers this button as CancelButton, so pressing Escape ends here as
        /// well.
        /// </summary>
        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Lists only the workspace datasources that are not read-only, selects the first, then
        /// switches to the first writable entry among the active datasources. Example: workspace A
        /// (read-only), B, C with active [A, C] gives the list B, C; B is selected first, then A is
        /// skipped and C becomes the selection.
        /// </summary>
        private void InitializeResultDatasource()
        {
            try
            {
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;
                this.m_comboBoxResultDatasource.Items.Clear();
                for (int i = 0; i < datasources.Count; i++)
                {
                    if (!datasources[i].IsReadOnly)
                    {
                        this.m_comboBoxResultDatasource.Add(datasources[i]);
                    }
                }

                if (this.m_comboBoxResultDatasource != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    this.m_comboBoxResultDatasource.SelectedIndex = 0;

                    if (Application.ActiveDatasources != null && Application.ActiveDatasources.Length > 0)
                    {
                        for (int i = 0; i < Application.ActiveDatasources.Length; i++)
                        {
                            if (!Application.ActiveDatasources[i].IsReadOnly)
                            {
                                this.m_comboBoxResultDatasource.SelectedDatasource = Application.ActiveDatasources[i];
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The layer comes from the first selected node of the layers tree, and the selected
        /// datasource's Datasets turns its caption into a name available there. Assigning the text
        /// raises TextChanged, which validates the proposed name; a later datasource change only
        /// revalidates it and does not propose a new one.
        /// </summary>
        private void InitializeNewDatasetName()
        {
            try
            {
                if (this.m_comboBoxResultDatasource != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    LayersTreeNodeLayer menuNode = tree.SelectedNodes[0] as LayersTreeNodeLayer;
                    Layer layer = menuNode.GetData() as Layer;

                    Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;
                    this.m_textBoxNewDatasetName.Text = datasets.GetAvailableDatasetName(layer.Caption);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Gates the OK button on the name: when the selected datasource's Datasets rejects the
        /// text, an error icon with a message is placed left of the box and OK is disabled;
        /// otherwise all errors are cleared and OK is enabled again. With an empty datasource list
        /// nothing changes.
        /// </summary>
        private void CheckDatasetNameEnabled()
        {
            try
            {
                if (this.m_comboBoxResultDatasource != null && this.m_comboBoxResultDatasource.Items.Count > 0)
                {
                    Datasets datasets = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets;

                    if (!datasets.IsAvailableDatasetName(this.m_textBoxNewDatasetName.Text))
                    {
                        this.m_errorProvider.SetIconAlignment(this.m_textBoxNewDatasetName, ErrorIconAlignment.MiddleLeft);
                        this.m_errorProvider.SetError(this.m_textBoxNewDatasetName, MapViewResources.String_ResultDatasetName_Illegal);
                        this.m_buttonOK.Enabled = false;
                    }
                    else
                    {
                        this.m_errorProvider.Clear();
                        this.m_buttonOK.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxNewDatasetName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.CheckDatasetNameEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// FunctionStart is paired with FunctionSuccess when ThemeToDatasetVector returns a dataset
        /// and with FunctionFailed when it returns null; an exception is written to the output
        /// together with the function id.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SaveThemeAsDataset);

                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    FormMap formMap = Application.ActiveForm as FormMap;

                    LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                    LayersTreeNodeLayer menuNode = tree.SelectedNodes[0] as LayersTreeNodeLayer;
                    Layer layer = menuNode.GetData() as Layer;
                    Map map = formMap.MapControl.Map;

                    string strResultDatasetName = string.Empty;
                    strResultDatasetName = this.m_textBoxNewDatasetName.Text;

                    DatasetVector resultDatasetVector = null;
                    // The new dataset goes into the datasource selected in the combo box under the
                    // name typed in the text box.
                    resultDatasetVector = layer.ThemeToDatasetVector(this.m_comboBoxResultDatasource.SelectedDatasource, strResultDatasetName);

                    if (resultDatasetVector != null)
                    {
                        Application.ActiveApplication.Output.Output(string.Format(MapViewResources.String_SaveAsCADTextSuccess, this.m_textBoxNewDatasetName.Text));
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SaveThemeAsDataset);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(MapViewResources.String_SaveAsCADTextFailed);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SaveThemeAsDataset);
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SaveThemeAsDataset);
                }
            }
            finally
            {
                // Runs on success, failure and exception alike: the cursor is reset, and
                // DialogResult is set to OK in every case, which ends a ShowDialog call.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.DialogResult = DialogResult.OK;
            }
        }


    }
}
