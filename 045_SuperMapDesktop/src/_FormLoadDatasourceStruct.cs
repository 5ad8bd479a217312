/*
 * Copies datasets from a chosen source datasource into a chosen writable target datasource. It can
 * copy either the dataset structure only or the full data. Picking a source rebuilds the target
 * list, and picking a target rebuilds the grid of source datasets, each with a check state and a
 * proposed target name. On OK, UpdateParams copies the combo, checkbox and grid state into fields,
 * and only then does CloneDatasource run under a progress form, reading just those fields.
 * datasource_Stepped and the progress form's cancel event share m_cancelBuild, m_currentNum and
 * m_totalCount with the copy loop, so UpdateParams must run before CloneDatasource.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormLoadDatasourceStruct : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Starts as the caller's source; UpdateParams replaces it with the combo selection before
        /// copying.
        /// </summary>
        private Datasource m_sourceDatasource;
        /// <summary>
        /// Used by FillObjectDatasource to preselect the target, then replaced by UpdateParams and
        /// passed to the workspace tree refresh after the copy.
        /// </summary>
        private Datasource m_targetDatasource;
        /// <summary>
        /// Maps each checked source dataset to the target name taken from grid column 3; it is
        /// cleared and refilled on every UpdateParams call, and CloneDatasource copies in its
        /// enumeration order.
        /// </summary>
        private Dictionary<Dataset, string> m_datasetMapping;
        private bool m_keepTargetDsProjection;
        private bool m_copyStructOnly;
        /// <summary>
        /// Stays null until OK is pressed; datasource_Stepped treats a null form as a cancel
        /// request.
        /// </summary>
        private FormProgressTotalAsyn<bool> m_progressForm = null;
        /// <summary>
        /// Set by either cancel path; the copy loop checks it before each dataset, so the dataset
        /// in progress is stopped only through e.Cancel.
        /// </summary>
        private bool m_cancelBuild = false;

        /// <summary>
        /// Number of datasets to copy, used as the divisor for overall progress.
        /// </summary>
        private int m_totalCount = 0;
        /// <summary>
        /// One-based index of the dataset being copied, incremented before each copy so progress
        /// for the first dataset starts at zero.
        /// </summary>
        private int m_currentNum = 0;
        private string m_title;

        public _FormLoadDatasourceStruct(Datasource sourceDatasource, Datasource targetDatasource)
        {
            m_sourceDatasource = sourceDatasource;
            m_targetDatasource = targetDatasource;

            InitializeComponent();
            InitializeResources();

            // Sizes the form for the expanded layout, e.g. width 404 + 30 = 434 and height (115 +
            // 189) + 23 + 45 = 372; Load collapses it afterwards.
            this.Size = new System.Drawing.Size(this.m_groupBoxAdvance.Width + 30, this.m_groupBoxAdvance.Bottom + this.m_buttonOK.Height + 45);
        }

        private void _FormLoadDatasourceStruct_Load(object sender, EventArgs e)
        {
            // Records that this function was run before any selection is made.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.DatasourceCopyToStruct);

            this.m_comboBoxObjectDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_checkBoxKeepDSProjection.Checked = true;
            // Keeps the target combo from picking the active datasource by itself, so
            // FillObjectDatasource alone decides the target.
            this.m_comboBoxObjectDatasource.AutoSelectActiveDatasource = false;
            // Handlers are attached here rather than in the designer, so the source is preselected
            // only after they exist.
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_comboBoxObjectDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxObjectDatasource_SelectedIndexChanged);
            this.m_dataGridViewDataset.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.m_comboBoxSourceDatasource.SelectedDatasource = m_sourceDatasource;
            // Called directly so the target list and grid are built for the preselected source
            // whether or not the assignment above raised the event.
            this.m_comboBoxSourceDatasource_SelectedIndexChanged(null, null);
            // The dialog opens collapsed, with the grid hidden but already filled.
            this.ShowAdvanceSetting(false);
        }

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any failure while refilling is swallowed, leaving the target list as it stands.
            try
            {
                this.FillObjectDatasource();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 填充可写的目标数据源
        /// </summary>
        private void FillObjectDatasource()
        {
            try
            {
                // Candidates are every workspace datasource that is writable and is not the
                // selected source. Example: with A as source, B read-only, and C and D writable,
                // the list holds C and D.
                this.m_comboBoxObjectDatasource.Items.Clear();
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if ((!datasource.IsReadOnly) && (datasource != this.m_comboBoxSourceDatasource.SelectedDatasource))
                    {
                        this.m_comboBoxObjectDatasource.Add(datasource);
                    }
                }

                if (this.m_comboBoxObjectDatasource.Items.Count > 0)
                {
                    // Falls back to the first candidate when no target was given or the source is
                    // the preset target, because the source is excluded from the list; otherwise
                    // the preset target is reselected.
                    if (this.m_comboBoxSourceDatasource.SelectedDatasource.Equals(this.m_targetDatasource) || this.m_targetDatasource == null)
                    {
                        m_comboBoxObjectDatasource.SelectedIndex = 0;
                    }
                    else
                    {
                        m_comboBoxObjectDatasource.SelectedDatasource = m_targetDatasource;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_comboBoxObjectDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The grid depends on the target, because proposed names must avoid dataset names
                // already in it.
                this.FillAdvanceDatasetDataGridView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化语言资源
        /// </summary>
        private void InitializeResources()
        {
            // Replaces the designer's placeholder texts with localized strings.
            this.Text = SuperMap.Desktop.Properties.DataEditorResources.String_CopyDatasource;

            this.m_labelObjectDatasource.Text = Resources.String_Label_TargetDatasource;
            this.m_labelSourceDatasource.Text = Resources.String_Label_SourceDatasource;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
            this.m_checkBoxKeepDSProjection.Text = DataEditorResources.String_KeepObjectDsProjecton;
            this.m_checkBoxCopyStructOnly.Text = DataEditorResources.String_CopyDatasourceStructOnly;
            this.m_ColumnSequence.HeaderText = DataViewResources.String_DataGridViewColumn_SerialNumber;
            this.m_ColumnState.HeaderText = DataEditorResources.String_State;
            this.m_ColumnSourceDT.HeaderText = Resources.String_ColumnHeader_SourceDataset;
            this.m_ColumnObjectDT.HeaderText = Resources.String_ColumnHeader_TargetDataset;

            this.m_groupBoxAdvance.Text = DataEditorResources.String_FormDatasetCopyToAdvanced_FormText;
            this.m_buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.m_buttonSelectInvert.Text = Resources.String_ToolBar_SelectInverse;
        }

        /// <summary>
        /// 填充高级设置数据集
        /// </summary>
        private void FillAdvanceDatasetDataGridView()
        {
            try
            {
                // Rows are rebuilt from scratch, so earlier check states and edited names are lost
                // whenever the target changes.
                this.m_dataGridViewDataset.Rows.Clear();

                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    int rowIndex = this.m_dataGridViewDataset.Rows.Add();
                    // Column 0 is the 1-based sequence, column 1 the check state (on by default),
                    // column 2 the source name, and column 3 a name not yet taken in the target.
                    // The user may edit column 3.
                    this.m_dataGridViewDataset.Rows[rowIndex].Cells[0].Value = rowIndex + 1;
                    this.m_dataGridViewDataset.Rows[rowIndex].Cells[1].Value = true;
                    this.m_dataGridViewDataset.Rows[rowIndex].Cells[2].Value = dataset.Name;
                    this.m_dataGridViewDataset.Rows[rowIndex].Cells[3].Value = this.m_comboBoxObjectDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(dataset.Name);
                    // The Tag carries the Dataset itself; UpdateParams reads it back instead of
                    // looking the dataset up by name.
                    this.m_dataGridViewDataset.Rows[rowIndex].Tag = dataset;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 隐藏或显示高级设置
        /// </summary>
        private void ShowAdvanceSetting(bool bShow)
        {
            try
            {
                if (bShow)
                {
                    this.m_groupBoxAdvance.Visible = true;
                    this.m_buttonMode.Text = DataEditorResources.String_CopyDatasourceModeDefault;
                    // Expanded height reaches below the group box. The OK, Cancel and mode buttons
                    // are bottom-anchored, so they move with the form edge.
                    this.Size = new System.Drawing.Size(this.m_groupBoxAdvance.Width + 30, this.m_groupBoxAdvance.Bottom + this.m_buttonOK.Height + 45);
                }
                else
                {
                    this.m_groupBoxAdvance.Visible = false;
                    this.m_buttonMode.Text = DataEditorResources.String_CopyDatasourceModeAdvance;
                    // Collapsed height uses the group box Top, e.g. 115 + 23 + 45 = 183, which
                    // puts the buttons just below the checkboxes.
                    this.Size = new System.Drawing.Size(this.m_groupBoxAdvance.Width + 30, this.m_groupBoxAdvance.Top + this.m_buttonOK.Height + 45);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 更新拷贝数据源参数
        /// </summary>
        private bool UpdateParams()
        {
            bool result = false;
            try
            {
                // Copies the current UI state into fields, so the copy job reads fields and not
                // controls.
                m_sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                m_targetDatasource = m_comboBoxObjectDatasource.SelectedDatasource;
                m_keepTargetDsProjection = this.m_checkBoxKeepDSProjection.Checked;
                m_copyStructOnly = this.m_checkBoxCopyStructOnly.Checked;

                if (m_datasetMapping == null)
                {
                    m_datasetMapping = new Dictionary<Dataset, string>();
                }
                else
                {
                    m_datasetMapping.Clear();
                }

                DataGridViewRow row = null;
                Dataset dataset = null;
                for (int i = 0; i < this.m_dataGridViewDataset.RowCount; i++)
                {
                    row = this.m_dataGridViewDataset.Rows[i];
                    dataset = row.Tag as Dataset;
                    // Only rows that are checked and tagged with a Dataset are included; a null
                    // check value converts to false.
                    if (Convert.ToBoolean(row.Cells[1].Value) && dataset != null)
                    {
                        // A cleared name cell becomes an empty string, which CloneDatasource
                        // passes to GetAvailableDatasetName as is.
                        if (row.Cells[3].Value == null)
                        {
                            m_datasetMapping.Add(dataset, string.Empty);
                        }
                        else
                        {
                            m_datasetMapping.Add(dataset, row.Cells[3].Value.ToString());
                        }
                    }
                }
                m_currentNum = 0;
                // The total is the number of checked rows; with zero, the copy loop has nothing to
                // do.
                m_totalCount = m_datasetMapping.Count;
                result = true;
            }
            catch (Exception ex)
            {
                // On failure the exception is logged and false is returned, so OK starts no copy
                // and the dialog stays open.
                result = false;
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasourceCopyToStruct);
            }
            return result;
        }

        /// <summary>
        /// 拷贝数据集关系
        /// </summary>
        private bool CloneDatasource()
        {
            bool result = false;
            // Runs as the progress form's work, using local copies of the fields set by
            // UpdateParams.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DatasourceCopyToStruct);

            Datasource targetDatasource = this.m_targetDatasource;
            Datasource sourceDatasource = this.m_sourceDatasource;
            bool keepTargetDsProjection = this.m_keepTargetDsProjection;
            bool copyStructOnly = this.m_copyStructOnly;

            string strNewDatasetName = string.Empty;
            string strInfo = string.Empty;
            Dataset sourceDataset = null;

            int errorNum = 0;

            try
            {
                if (targetDatasource != null && sourceDatasource != null)
                {
                    // Unless the target keeps its own projection, it takes the source's coordinate
                    // system and unit before any dataset is copied.
                    if (!keepTargetDsProjection)
                    {
                        // 设置目标数据源的投影同源数据源
                        targetDatasource.PrjCoordSys = sourceDatasource.PrjCoordSys;
                        targetDatasource.CoordUnit = sourceDatasource.CoordUnit;
                    }

                    // Routes the library's progress events to the progress form; the finally block
                    // removes the handler even when an exception is thrown.
                    targetDatasource.Stepped += new SteppedEventHandler(datasource_Stepped);
                    SteppedEventArgs steppedEventArgs;

                    foreach (var item in this.m_datasetMapping)
                    {
                        // Cancellation is honoured between datasets; datasets already copied stay
                        // in the target.
                        if (this.m_cancelBuild)
                        {
                            break;
                        }

                        this.m_currentNum++;

                        // The name is checked again against the target at copy time, because
                        // earlier copies in this loop or user edits may have taken it.
                        strNewDatasetName = targetDatasource.Datasets.GetAvailableDatasetName(item.Value);
                        sourceDataset = item.Key;
                        if (copyStructOnly)
                        {
                            string title = string.Format(DataEditorResources.String_CopyDatasetStruct, strNewDatasetName);
                            string info = string.Format(DataEditorResources.String_CopyDatasetStructMessage, strNewDatasetName);
                            // The structure-only path feeds one progress step at 99 percent
                            // straight to the handler, so the progress form names this dataset
                            // before the template copy runs.
                            steppedEventArgs = new SteppedEventArgs(99, 2, title, info, string.Empty);

                            this.datasource_Stepped(null, steppedEventArgs);

                            Dataset newDataset = null;
                            // Creates a dataset in the target using the source dataset as its
                            // template, under the resolved name.
                            newDataset = targetDatasource.Datasets.CreateFromTemplate(strNewDatasetName, sourceDataset);
                            if (newDataset != null)
                            {
                                strInfo = string.Format(DataEditorResources.String_CopyDataset_Struct_Success, new object[]
                                {
                                    sourceDatasource.Alias,
                                    sourceDataset.Name,
                                    targetDatasource.Alias,
                                    newDataset.Name
                                });
                            }
                            else
                            {
                                strInfo = string.Format(DataEditorResources.String_CopyDataset_Struct_Failed, sourceDatasource.Alias, sourceDataset.Name, targetDatasource.Alias);
                                // Failures are counted and reported; the loop goes on with the
                                // remaining datasets.
                                errorNum++;
                            }

                            Application.ActiveApplication.Output.Output(strInfo, InfoType.Info);
                        }
                        else
                        {
                            Dataset newDataset = null;
                            this.m_title = string.Format(DataEditorResources.String_CopyDataseting, strNewDatasetName);

                            // Copies the full data, keeping the source dataset's encode type;
                            // progress for this path comes through the Stepped handler.
                            newDataset = targetDatasource.CopyDataset(sourceDataset, strNewDatasetName, sourceDataset.EncodeType);

                            if (newDataset != null)
                            {
                                strInfo = string.Format(DataEditorResources.String_CopyDataset_Success2, new object[]
                                {
                                    sourceDatasource.Alias,
                                    sourceDataset.Name,
                                    targetDatasource.Alias,
                                    newDataset.Name
                                });
                            }
                            else
                            {
                                strInfo = string.Format(DataEditorResources.String_CopyDataset_Failed2, sourceDatasource.Alias, sourceDataset.Name, targetDatasource.Alias);
                                errorNum++;
                            }
                            Application.ActiveApplication.Output.Output(strInfo, InfoType.Info);
                        }
                    }

                    // Any failed dataset marks the whole function as failed and returns false. A
                    // cancelled run with no failures still counts as success.
                    if (errorNum > 0)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DatasourceCopyToStruct);
                    }
                    else
                    {
                        result = true;
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DatasourceCopyToStruct);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, is logged, and leaves the result false.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DatasourceCopyToStruct);
            }
            finally
            {
                if (targetDatasource != null)
                {
                    targetDatasource.Stepped -= new SteppedEventHandler(datasource_Stepped);
                }
            }
            return result;
        }
        /// <summary>
        /// 执行进度
        /// </summary>
        private void datasource_Stepped(object sender, SteppedEventArgs e)
        {
            // Overall percent is ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount in integer
            // math; e.g. dataset 2 of 3 at 50% gives (100 + 50) / 3 = 50.
            try
            {
                if (m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, string.Format(DataEditorResources.String_CopyDatasetNum, m_currentNum, m_totalCount), ((m_currentNum - 1) * 100 + e.Percent) / m_totalCount, e.RemainTime);
                }
                // 用户取消进度
                if (null == m_progressForm || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    this.m_cancelBuild = true;
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is written to output, and progress errors never stop the
                // copy.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_progressForm_CancelBuilding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The loop sees this flag before the next dataset starts.
            this.m_cancelBuild = true;
        }

        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Without a target nothing happens and the dialog stays open.
                if (this.m_comboBoxObjectDatasource.SelectedDatasource != null)
                {
                    if (this.UpdateParams())
                    {
                        this.m_progressForm = UI.CommonToolkit.CreateProgressFormTotal<bool>(this.Text, true);
                        this.m_progressForm.CancelBuilding += new EventHandler<System.ComponentModel.CancelEventArgs>(m_progressForm_CancelBuilding);
                        // The copy runs through the progress form before the tree refresh and
                        // before the dialog closes with OK, whatever CloneDatasource returned.
                        this.m_progressForm.DoWork(CloneDatasource);
                        UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_targetDatasource);
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The cursor is restored even if the copy or the refresh throws.
                this.Cursor = Cursors.Default;
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void m_buttonMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles between the expanded and collapsed layouts based on the group box's
                // current visibility.
                this.ShowAdvanceSetting(!this.m_groupBoxAdvance.Visible);
            }
            catch
            {
            }
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.Rows)
                {
                    // Checks every row, including rows whose Tag is not a Dataset.
                    dataGridViewRow.Cells[1].Value = true;
                }
            }
            catch
            {
            }
        }

        private void m_buttonSelectInvert_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.Rows)
                {
                    // A null cell converts to false, so an unset row becomes checked.
                    dataGridViewRow.Cells[1].Value = !Convert.ToBoolean(dataGridViewRow.Cells[1].Value);
                }
            }
            catch
            {
            }
        }
    }
}
