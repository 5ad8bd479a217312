/*
 * Shows a dialog where the user picks a grid dataset from any workspace datasource and a writable
 * target datasource, then computes terrain aspect into a new grid dataset named by the user. On
 * load, the datasource lists are filled and a default result name is proposed. Changing the source
 * datasource refills the grid list, and changing the result datasource or the name checks the name
 * again. Several handlers turn the OK button on or off from m_isSourceDatasetNull and the name
 * check. Clicking OK runs the calculation inside a progress form, and that form's cancel flag is
 * passed back to the calculation through the Stepped event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    internal class _FormCalculateAspect : SuperMap.Desktop.UI.UIForm
	{
        
        private System.ComponentModel.IContainer components;

        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxResultDataset;
        private UITextBox m_textBoxResultDataset;
        private UILabel m_labelResultDataset;
        private UILabel m_labelResultDatasource;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIGroupBox m_groupBoxSourceDataset;
        private UILabel m_labelSourceDataset;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private UILabel m_labelSourceDatasource;
        private ComboBoxDatasource m_comboBoxSourceDatasource;

        /// <summary>
        /// Captured in the constructor from the active application; its datasources fill both
        /// datasource lists.
        /// </summary>
        private Workspace m_workspace;
        /// <summary>
        /// Source datasource last acted on; the change handler compares it by reference with the
        /// selection, so the grid list is rebuilt only on a real change.
        /// </summary>
        private Datasource m_currentSourceDatasource;
        /// <summary>
        /// Target datasource for the result; while it is null, CheckResultDataset rejects any name
        /// and keeps OK disabled.
        /// </summary>
        private Datasource m_currentResultDatasource;
        /// <summary>
        /// Created on each OK click; CalculateAspect's finally block closes and clears it, and the
        /// Stepped handler reads its cancel flag.
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// True when the current source datasource holds no grid datasets; set by
        /// InitializeSourceDataset and checked before the other paths enable OK.
        /// </summary>
        private bool m_isSourceDatasetNull;

        /// <summary>
        /// Marks the result-name text box when the name is rejected; CheckResultDataset sets and
        /// clears its error.
        /// </summary>
        private ErrorProvider m_errorProvider;
        
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose call; the base class is
            // disposed in either case.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The English texts set here are replaced by localized resources in the constructor; OK
        /// starts disabled until loading finds a source grid and a result datasource.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxResultDataset.SuspendLayout();
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.SuspendLayout();

            // 
            // m_buttonOK 
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(110, 170);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 27;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel 
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(191, 170);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 28;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_groupBoxResultDataset 
            // 
            this.m_groupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultDataset.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultDataset.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultDataset.Location = new System.Drawing.Point(12, 91);
            this.m_groupBoxResultDataset.Name = "m_groupBoxResultDataset";
            this.m_groupBoxResultDataset.Size = new System.Drawing.Size(254, 73);
            this.m_groupBoxResultDataset.TabIndex = 25;
            this.m_groupBoxResultDataset.TabStop = false;
            this.m_groupBoxResultDataset.Text = "ResultData";
            // 
            // m_textBoxResultDataset 
            // 
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(95, 46);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxResultDataset.TabIndex = 4;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
            // 
            // m_labelResultDataset 
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 3;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource 
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 1;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_comboBoxResultDatasource 
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(95, 19);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(153, 22);
            this.m_comboBoxResultDatasource.TabIndex = 0;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxSourceDataset 
            // 
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(254, 73);
            this.m_groupBoxSourceDataset.TabIndex = 24;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_labelSourceDataset 
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 50);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 3;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDataset 
            // 
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = DrawMode.OwnerDrawFixed;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(95, 45);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.SelectedDataset = null;
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(153, 22);
            this.m_comboBoxSourceDataset.TabIndex = 2;
            // 
            // m_labelSourceDatasource 
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 1;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSourceDatasource 
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(95, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.SelectedDatasource = null;
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(153, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 0;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // _FormCalculateAspect 
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(278, 200);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxResultDataset);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormCalculateAspect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aspect";
            this.Load += new System.EventHandler(this._FormCalculateAspect_Load);
            this.m_groupBoxResultDataset.ResumeLayout(false);
            this.m_groupBoxResultDataset.PerformLayout();
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.ResumeLayout(false);
        }

        public _FormCalculateAspect()
        {
            // Must run first, because the localized texts below are assigned to controls that it
            // creates; loading the data waits for the Load event.
            this.InitializeComponent();

            this.m_workspace = SuperMap.Desktop.Application.ActiveApplication.Workspace;
            this.m_errorProvider = new ErrorProvider();
            this.m_isSourceDatasetNull = false;
            this.Text = SpatialAnalystResources.String_CalculateAspect;
            this.m_groupBoxSourceDataset.Text = Properties.Resources.String_GroupBox_SourceData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_groupBoxResultDataset.Text = Properties.Resources.String_GroupBox_ResultData;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Properties.Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;            
        }
        /// <summary>
        /// 初始化数据源。
        /// </summary>
        private void InitializeDatasources()
        {
            try
            {
                // Both lists are cleared first so a repeated call does not duplicate entries.
                m_comboBoxSourceDatasource.Items.Clear();
                m_comboBoxResultDatasource.Items.Clear();

                // Every datasource is offered as a source, but only writable ones as a result
                // target; with A read-only and B writable, the source list is [A, B] and the
                // result list is [B].
                foreach (Datasource datasource in m_workspace.Datasources)
                {
                    m_comboBoxSourceDatasource.Add(datasource);
                    if (!datasource.IsReadOnly)
                    {
                        m_comboBoxResultDatasource.Add(datasource);
                    }
                }

                // The application's first active datasource is the preferred default for both
                // lists, otherwise each list's first entry.
                Datasource[] datasources = Application.ActiveDatasources;
                if (datasources != null && datasources.Length > 0)
                {
                    m_comboBoxSourceDatasource.SelectedDatasource = datasources[0];
                    m_comboBoxResultDatasource.SelectedDatasource = datasources[0];

                    // If the active datasource is not in the result list and the selection is left
                    // at -1, the first writable datasource is used instead, so in the A/B example
                    // B is selected.
                    if (m_comboBoxResultDatasource.SelectedIndex == -1 && m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (this.m_comboBoxSourceDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                    if (this.m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // Changing the selections above fires the SelectedIndexChanged handlers, which
                // load the source grids and set m_isSourceDatasetNull before the check below;
                // these assignments keep the fields equal to the lists either way.
                this.m_currentSourceDatasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                this.m_currentResultDatasource = this.m_comboBoxResultDatasource.SelectedDatasource;

                if (this.m_currentResultDatasource != null)
                {
                    // Proposes a default name, derived from AspectResult, that the result
                    // datasource reports as available.
                    this.m_textBoxResultDataset.Text = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName("AspectResult");
                    if (!this.m_isSourceDatasetNull)
                    {
                        this.m_buttonOK.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors only write a stack trace to the output window; the form stays open in
                // whatever state was reached.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 初始化源数据集。
        /// </summary>
        private void InitializeSourceDataset()
        {
            try
            {
                // Only grid datasets are listed. If m_currentSourceDatasource is null, the loop
                // throws inside the try and the error is only logged.
                m_comboBoxSourceDataset.Items.Clear();

                foreach (Dataset dataset in m_currentSourceDatasource.Datasets)
                {
                    if (dataset.Type == DatasetType.Grid)
                    {
                        m_comboBoxSourceDataset.Add(dataset);
                    }
                }

                if (m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // Prefers the first active grid that is actually in this list. Example: active
                    // [vector V, grid G1 from another datasource, grid G2 here]: V is skipped, G1
                    // leaves the index at -1 so the loop goes on, and G2 is selected. With no
                    // match, the first grid is used.
                    if (Application.ActiveDatasets.Length > 0)
                    {
                        bool gridSelected = false;
                        for (int i = 0; i < Application.ActiveDatasets.Length; i++)
                        {
                            if (Application.ActiveDatasets[i] is DatasetGrid)
                            {
                                this.m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[i];
                                if (this.m_comboBoxSourceDataset.SelectedIndex != -1)
                                {
                                    gridSelected = true;
                                    break;
                                }
                            }
                        }
                        if (!gridSelected)
                        {
                            this.m_comboBoxSourceDataset.SelectedIndex = 0;

                        }
                    }
                    else
                    {
                        this.m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                // An empty list marks the source as missing so later paths keep OK disabled; a
                // non-empty list enables OK here.
                if (m_comboBoxSourceDataset.Items.Count <= 0)
                {
                    m_isSourceDatasetNull = true;
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    m_isSourceDatasetNull = false;
                    this.m_buttonOK.Enabled = true;
                }
            }

            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 计算坡向。
        /// </summary>
        /// <returns>计算成功则返回真，否则为假。</returns>
        private bool CalculateAspect()
        {
            // Runs as the work delegate of the progress form and returns true only when a result
            // grid was created.
            bool result = false;

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Progress reporting is turned on for the static CalculationTerrain, and this
                // form's handler is attached for the length of the call; the finally block removes
                // it, so repeated OK clicks do not add handlers.
                CalculationTerrain.AnalystSetting = new TerrainAnalystSetting()
                {
                    IsShowProgress = true
                };
                CalculationTerrain.Stepped += new SteppedEventHandler(CalculationTerrain_Stepped);

                DatasetGrid datasetGrid = m_comboBoxSourceDataset.SelectedDataset as DatasetGrid;
                // The typed name goes through GetAvailableDatasetName again, and the name it
                // returns is the one used for the result and reported in the success message.
                string resultDatasetName = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDataset.Text);
                DatasetGrid datasetResult = null;

                if (datasetGrid != null)
                {
                    // Usage tracking pairs this start with FunctionSuccess or FunctionFailed
                    // below.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CalculateAspect);
                    datasetResult = CalculationTerrain.CalculateAspect(datasetGrid, this.m_currentResultDatasource, resultDatasetName);
                    if (datasetResult != null)
                    {
                        result = true;
                    }
                }
                if (result)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_currentResultDatasource);
                    // For a source grid in a longitude/latitude system, an extra warning that
                    // names the source dataset is written before the success message.
                    if (datasetGrid.PrjCoordSys.Type == PrjCoordSysType.EarthLongitudeLatitude)
                    {
                        string strFinishZFactor = string.Format(SpatialAnalystResources.String_Warning_ZFactor, datasetGrid.Name);
                        Application.ActiveApplication.Output.Output(strFinishZFactor);
                    }
                    string strFinish = string.Format(SpatialAnalystResources.String_CalculateAspect_Successed, resultDatasetName);
                    Application.ActiveApplication.Output.Output(strFinish);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CalculateAspect);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_CalculateAspect_Faild);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CalculateAspect);
                }
            }
            catch (Exception exception)
            {
                // Exceptions are logged with the function ID and the result stays false, so the
                // dialog stays open.
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.CalculateAspect);
            }
            finally
            {
                // Closing and clearing the progress form here means neither the Stepped handler
                // nor the next click sees a form from this run.
                CalculationTerrain.Stepped -= new SteppedEventHandler(this.CalculationTerrain_Stepped);
                if (m_progressForm != null)
                {
                    m_progressForm.Close();
                    m_progressForm = null;
                }
            }

            this.Cursor = Cursors.Default;

            return result;
        }

        private void _FormCalculateAspect_Load(object sender, EventArgs e)
        {
            // Any error while loading is swallowed. CheckResultDataset runs after loading, so with
            // no writable datasource the name box is marked and OK is disabled.
            try
            {
                InitializeDatasources();
                CheckResultDataset();
            }
            catch
            {
            }
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = this.m_comboBoxSourceDatasource.SelectedDatasource;
                // Acts only on a real change of datasource. Afterwards a fresh default name
                // replaces whatever was typed, and setting Text fires TextChanged, which runs
                // CheckResultDataset.
                if (!object.ReferenceEquals(this.m_currentSourceDatasource, datasource))
                {
                    this.m_currentSourceDatasource = datasource;
                    InitializeSourceDataset();

                    if (this.m_currentResultDatasource != null)
                    {
                        this.m_textBoxResultDataset.Text = this.m_currentResultDatasource.Datasets.GetAvailableDatasetName("AspectResult");
                        if (!this.m_isSourceDatasetNull)
                        {
                            this.m_buttonOK.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource datasource = this.m_comboBoxResultDatasource.SelectedDatasource;
                // A new result datasource keeps the typed name but checks it against that
                // datasource instead of proposing a new one.
                if (!object.ReferenceEquals(this.m_currentResultDatasource, datasource))
                {
                    this.m_currentResultDatasource = datasource;
                    CheckResultDataset();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }
        /// <summary>
        /// 根据数据源和文件名字合法性来判断按钮是否能用
        /// </summary>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Each edit of the name is checked at once, so OK follows the text as it is typed.
            CheckResultDataset();
        }
        /// <summary>
        /// 判断按钮是否可用
        /// </summary>
        private void CheckButtonEnabled()
        {
            try
            {
                if (this.m_comboBoxSourceDataset.SelectedDataset != null || this.m_comboBoxResultDatasource.SelectedDatasource != null || !string.IsNullOrEmpty(this.m_errorProvider.GetError(this.m_textBoxResultDataset)))
                {
                    this.m_buttonOK.Enabled = false;
                }
                else
                {
                    this.m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查数据源和文件名字合法性
        /// </summary>
        private void CheckResultDataset()
        {
            try
            {
                // A name passes when it is non-empty, a result datasource is selected and that
                // datasource reports the name as available. Typing the name of an existing dataset
                // marks the box and disables OK; changing it back clears the mark.
                if (this.m_textBoxResultDataset.Text != string.Empty && this.m_currentResultDatasource != null && this.m_currentResultDatasource.Datasets.IsAvailableDatasetName(this.m_textBoxResultDataset.Text))
                {
                    this.m_errorProvider.Clear();
                    // A valid name enables OK only while the source datasource has grids; a
                    // rejected name always disables it.
                    if (!this.m_isSourceDatasetNull)
                    {
                        this.m_buttonOK.Enabled = true;
                    }
                }
                else
                {
                    this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataset, ErrorIconAlignment.MiddleLeft);
                    this.m_errorProvider.SetError(this.m_textBoxResultDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
                    this.m_buttonOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // DoWork runs CalculateAspect and returns its result. On true the dialog closes
                // with OK; on false it stays open so the user can change the inputs.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                if (m_progressForm.DoWork(CalculateAspect))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Same result as the form's CancelButton, set explicitly before closing.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 进度条。
        /// </summary>
        private void CalculationTerrain_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Passes the message, percent and remaining time to the progress form, and sets
                // e.Cancel when the user has cancelled so the calculation is asked to stop;
                // exceptions here are swallowed so progress display cannot break the analysis.
                this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }


    }
}
