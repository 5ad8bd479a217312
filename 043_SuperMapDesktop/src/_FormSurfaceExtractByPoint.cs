/*
 * Shows the selected points that fall inside the grid's bounds along with their cell values,
 * collects a target datasource, a dataset name and smoothing and filter settings, and on OK
 * extracts isolines through those values. The constructor sets default parameters and hooks the
 * focus-loss handlers. Load then fills the point table and the target fields. Edits reach the
 * shared fields m_extractPrarm, m_toDatasource and m_toDatasetName only through the change and
 * focus-loss handlers. OK runs the extraction inside a progress form, whose Stepped callback
 * reports progress and passes back cancellation.
 */
namespace SuperMap.Desktop
{
    #region 引用空间
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using SuperMap.Analyst.SpatialAnalyst;
    using SuperMap.Data;
    using SuperMap.Desktop.Properties;
    using SuperMap.Desktop.UI;
    using ScrollEventArgs = System.Windows.Forms.ScrollEventArgs;
    using Resources = SuperMap.Desktop.Properties.Resources;
    #endregion
    /// <summary>
    ///  内部窗口:基于点的表面分析
    /// </summary>
    public partial class _FormSurfaceExtractByPoint : UIForm
    {
        #region 私有属性
        /// <summary>
        /// The grid is both read for the value at each point and passed as the source raster to the
        /// isoline extraction.
        /// </summary>
        private DatasetGrid m_datasetGrid;              // 源数据集
        /// <summary>
        /// Committed when the dataset text box loses focus with a valid name, or when the
        /// datasource changes. It is also the value restored to the text box when the name is
        /// invalid.
        /// </summary>
        private string m_toDatasetName;                 // 目标数据集名称
        private Datasource m_toDatasource;              // 目标数据源   
        /// <summary>
        /// Built up piece by piece by the event handlers. ExpectedZValues is filled only when
        /// extraction starts.
        /// </summary>
        private SurfaceExtractParameter m_extractPrarm; // 参数
        private DatasetVector m_resultDataset = null;   // 结果数据集
        /// <summary>
        /// May be null; Load then leaves the table and target fields unfilled.
        /// </summary>
        private Point2Ds m_selectedPoints;              // 点
        #endregion
        #region 控件类   
        /// <summary>
        /// Used only for the filter text box. Its error text is what the filter LostFocus handler
        /// checks before committing a value.
        /// </summary>
        private ErrorProvider m_errorProvider = null;

        /// <summary>
        /// 进度窗口
        /// </summary>
        private FormProgressAsyn<bool> m_progressForm;
        #endregion

        #region 构造中函数中初始化

        public _FormSurfaceExtractByPoint(Point2Ds selectedPoints, DatasetGrid datasetGrid)
        {
            // The designer controls must exist before the resource texts and combo items are
            // applied to them.
            InitializeComponent();
            this.InitializeResources();

            this.comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_None);
            this.comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE);
            this.comboBoxSmoothMethod.Items.Add(SpatialAnalystResources.String_SmoothMethod_Polish);
            m_selectedPoints = selectedPoints;
            m_datasetGrid = datasetGrid;
            m_toDatasource = null;
            m_toDatasetName = string.Empty;
            m_resultDataset = null;
            m_errorProvider = new ErrorProvider();
            m_extractPrarm = new SurfaceExtractParameter();

            // The box and the parameter are set together, so the parameter matches the display
            // before any focus-loss commit happens; 2 is the box's minimum in its range of 2 to 5.
            this.textBoxNumericSmoothFactor.Value = 2;
            m_extractPrarm.Smoothness = 2;

            this.textBoxFilterParam.Value = 0;
            m_extractPrarm.ResampleTolerance = 0;

            // Selecting this item raises the combo's SelectedIndexChanged handler, which disables
            // the smooth factor box because the method is None.
            this.comboBoxSmoothMethod.SelectedItem = SpatialAnalystResources.String_SmoothMethod_None;
            m_extractPrarm.SmoothMethod = SmoothMethod.None;

            // Typed values are committed on focus loss rather than on every keystroke, so partly
            // typed text never reaches the parameter object.
            this.textBoxTargetDataset.LostFocus += new EventHandler(textBoxTargetDataset_LostFocus);			
            this.textBoxFilterParam.LostFocus += new EventHandler(textBoxFilterParam_LostFocus);
            this.textBoxNumericSmoothFactor.LostFocus += new EventHandler(textBoxNumericSmoothFactor_LostFocus);	       
        }
        #endregion


        #region 初始化

        /// <summary>
        /// Fills the table and target fields only when points were supplied; any exception is
        /// logged and the form still opens.
        /// </summary>
        private void _FormSurfaceExtractByPoint_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_selectedPoints != null)
                {
                    this.InitControlValue();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeResources()
        {
            try
            {
                // Replaces the designer's placeholder texts with localized resource strings.
                this.Text = SpatialAnalystResources.String_SurfaceAnalyst_ExtractIsoLineByPoint;
                this.groupBoxTargetData.Text = Resources.String_GroupBox_TargetData;
                this.labelTargetDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.labelTargetDataset.Text = Resources.String_Label_Dataset;
                this.checkBoxOpenResultDataset.Text = SpatialAnalystResources.String_SurfaceAnalyst_OpenDatasetAfterExtract;
                this.groupBoxParaSetting.Text = Resources.String_GroupBox_ParamSetting;
                this.labelSmoothMethod.Text = SpatialAnalystResources.String_Label_SmoothMethod;
                this.labelSmoothFactor.Text = SpatialAnalystResources.String_Label_SmoothDegree;
                this.labelFilterParam.Text = SpatialAnalystResources.String_SurfaceAnalyst_FilterFactor;
                this.buttonOK.Text = Resources.String_Button_OK;
                this.buttonCancel.Text = Resources.String_Button_Cancel;
                this.dataGridViewColumnGridValue.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_GridValue;
                this.dataGridViewColumnIndex.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Index;
                this.dataGridViewNumbricTextBoxColumnX.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_X;
                this.dataGridViewNumbricTextBoxColumnY.HeaderText = SpatialAnalystResources.String_SurfaceAnalyst_Y;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 得到结果数据集
        /// </summary>
        internal DatasetVector ResultDataset
        {
            // Null until a successful extraction; the caller reads it after the dialog closes.
            get
            {
                return m_resultDataset;
            }
        }

        /// <summary>
        /// Read by the caller after OK to decide whether to open the new dataset.
        /// </summary>
        internal bool OpenResultDataset
        {
            get { return this.checkBoxOpenResultDataset.Checked; }
        }

        /// <summary>
        /// 根据界面显示的光滑方法得到光滑类型
        /// </summary>
        /// <param name="methodString"></param>
        /// <returns></returns>
        private SmoothMethod GetSmoothMethodByString(string methodString)
        {
            // Defaults to None, so any string that matches neither resource, including the None
            // item itself, maps to SmoothMethod.None.
            SmoothMethod retSmoothMethod = SmoothMethod.None;
            try
            {
                if (methodString == SpatialAnalystResources.String_SufaceAnalyst_SmoothMethod_BSPLINE)
                {
                    retSmoothMethod = SmoothMethod.BSpline;
                }
                else if (methodString == SpatialAnalystResources.String_SmoothMethod_Polish)
                {
                    retSmoothMethod = SmoothMethod.Polish;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retSmoothMethod;
        }

        /// <summary>
        /// 初始化控件数据
        /// </summary>
        private void InitControlValue()
        {
            try
            {
                // Clearing first keeps a repeated call from duplicating rows.
                this.dataGridViewItem.Rows.Clear();

                int i = 0;
                Point p;
                double gridValue;

                foreach (Point2D point in m_selectedPoints)
                {
                    // Points outside the grid bounds get no row, and the row counter i advances
                    // only for kept points. For example, three points with the second outside
                    // produce two rows, indexed 1 and 2.
                    if (m_datasetGrid.Bounds.Contains(point))
                    {
                        // Converts map coordinates to the column and row of the cell, whose value
                        // is then read.
                        p = m_datasetGrid.XYToGrid(point);
                        gridValue = -9999;
                        gridValue = m_datasetGrid.GetValue(p.X, p.Y);
                        this.dataGridViewItem.Rows.Add();
                        // Rows.Count right after Add is the 1-based position of the row, so the
                        // first kept point shows 1.
                        this.dataGridViewItem.Rows[i].Cells[0].Value = this.dataGridViewItem.Rows.Count;
                        this.dataGridViewItem.Rows[i].Cells[3].Value = gridValue;
                        DataGridViewNumbricTextBoxCell tmpCell = this.dataGridViewItem.Rows[i].Cells[1] as DataGridViewNumbricTextBoxCell;
                        // The X and Y cells are set to the Number type before their values are
                        // assigned.
                        tmpCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Number;
                        tmpCell.Value = point.X;
                        tmpCell = this.dataGridViewItem.Rows[i].Cells[2] as DataGridViewNumbricTextBoxCell;
                        tmpCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.Number;
                        tmpCell.Value = point.Y;
                        i++;
                    }
                }
                Workspace workspace = Application.ActiveApplication.Workspace;
                // Read-only datasources are left out and the active one is preselected. If no
                // datasource is left, OK is disabled and the default name is cleared.
                this.comboBoxTargetDatasource.IncludeReadOnly = false;
                this.comboBoxTargetDatasource.AutoSelectActiveDatasource = true;
                this.comboBoxTargetDatasource.AutoDropDownWidth = true;
                this.textBoxTargetDataset.Text = "IsoLine";
                if (this.comboBoxTargetDatasource.Items.Count > 0)
                {
                    this.buttonOK.Enabled = true;
                }
                else
                {
                    this.buttonOK.Enabled = false;
                    this.textBoxTargetDataset.Text = string.Empty;
                }
                // The dataset name box is linked to the datasource combo it names a dataset in.
                this.textBoxTargetDataset.ComboboxDatasource = comboBoxTargetDatasource;
                // Seeds the committed name so a later invalid edit has something to revert to.
                m_toDatasetName = this.textBoxTargetDataset.Text;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 从dataGridView中得到值，作为提取参数的期望值
        /// </summary>
        /// <returns></returns>
        private double[] GetValueFromDataGridView()
        {
            // Reads the GridValue column and skips rows whose value does not parse, so the array
            // can be shorter than the row count. If a cell value is null, ToString throws, the
            // exception is logged, and the values gathered so far are returned.
            List<double> listDouble = new List<double>();
            try
            {
                double tempDouble = 0;
                foreach (DataGridViewRow row in this.dataGridViewItem.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        tempDouble = 0;
                        if (double.TryParse(row.Cells[this.dataGridViewColumnGridValue.Index].Value.ToString(), out tempDouble))
                        {
                            listDouble.Add(tempDouble);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return listDouble.ToArray();
        }

        /// <summary>
        /// 开始分析
        /// </summary>
        /// <returns></returns>
        private DatasetVector ExecuteExtract()
        {
            // Stays null if extraction throws; the caller treats null as failure.
            DatasetVector retDataset = null;
            try
            {
                // The clip region comes from the shared grid analysis settings and is disposed
                // here once extraction has used it.
                GeoRegion clipRegion = _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion;
                // The expected Z values are exactly the cell values at the listed points, so each
                // isoline passes through one of those values.
                m_extractPrarm.ExpectedZValues = this.GetValueFromDataGridView();
                retDataset = SurfaceAnalyst.ExtractIsoline(m_extractPrarm, m_datasetGrid, m_toDatasource, m_toDatasetName, clipRegion);
                if (clipRegion!=null)
                {
                    clipRegion.Dispose();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return retDataset;
        }

        /// <summary>
        /// Only the smooth factor's error state decides this; datasource availability is not
        /// rechecked here.
        /// </summary>
        private void CheckButtonOkEnabled()
        {
            try
            {
                if (this.textBoxNumericSmoothFactor.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    this.buttonOK.Enabled = true;
                }
                else
                {
                    this.buttonOK.Enabled = false;
                }
            }
            catch 
            {
            }
            
        }
        #endregion
      
        #region 事件
        /// <summary>
        /// Updates the target only when the selected datasource differs from the current one. The
        /// dataset name in the text box is committed at the same time.
        /// </summary>
        private void comboBoxTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Datasource currentDatasource = this.comboBoxTargetDatasource.SelectedDatasource;
                if (m_toDatasource == null ||
                   (m_toDatasource != null && !m_toDatasource.Equals(currentDatasource)))
                {
                    m_toDatasource = currentDatasource;
                    m_toDatasetName = this.textBoxTargetDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void textBoxTargetDataset_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// An invalid name is replaced with the last committed one, and a valid name becomes the
        /// committed one.
        /// </summary>
        private void textBoxTargetDataset_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.textBoxTargetDataset.IsError)
                {
                    this.textBoxTargetDataset.Text = m_toDatasetName;
                }
                else
                {
                    m_toDatasetName = this.textBoxTargetDataset.Text;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Creates a fresh progress form titled with the dialog caption, then hands it the
                // extraction work to run.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                m_progressForm.DoWork(new Func<bool>(m_progressForm_DoWork));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Records the function start, subscribes to progress steps, runs the extraction and
        /// reports the outcome. The finally block always unsubscribes and refreshes the workspace
        /// tree for the target datasource, even when extraction fails or throws.
        /// </summary>
        private bool m_progressForm_DoWork()
        {
            bool isSuccessed = false;
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SurfaceToExtentIsoline);
                // The start time is used only to report the elapsed time on success.
                DateTime m_analystStartTime = DateTime.Now;
                // Stepped is a static event on SurfaceAnalyst, so the handler is removed in
                // finally; otherwise handlers would pile up across runs.
                SurfaceAnalyst.Stepped += new SteppedEventHandler(SurfaceAnalyst_Stepped);
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractStart);

                m_resultDataset = this.ExecuteExtract();

                // Success needs a result dataset and no cancellation. A result produced after the
                // user cancelled falls into the cancel branch, and a null result without
                // cancellation falls into the failure branch.
                if (m_resultDataset != null && !m_progressForm.IsCancel)
                {
                    isSuccessed = true;
                    string timeCost = _Toolkit.FormatTimeSpan(DateTime.Now - m_analystStartTime);
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineSuccess, m_toDatasetName, timeCost));

                    // Setting the result to OK closes the modal dialog; the caller then reads
                    // ResultDataset and OpenResultDataset.
                    this.DialogResult = DialogResult.OK;
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SurfaceToExtentIsoline);
                }
                else if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SurfaceAnalyst_ExtractLineFailed);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SurfaceToExtentIsoline);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SurfaceToExtentIsoline);
            }
            finally
            {
                SurfaceAnalyst.Stepped -= new SteppedEventHandler(SurfaceAnalyst_Stepped);
                SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_toDatasource);
            }
            return isSuccessed;
        }

        /// <summary>
        /// On each step, progress is shown while the form is present and not cancelled; otherwise
        /// e.Cancel is set, which asks the extraction to stop.
        /// </summary>
        private void SurfaceAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null && !m_progressForm.IsCancel)
                {
                    m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the dialog without running any extraction.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Re-evaluates OK on every edit, so an out-of-range smooth factor disables OK at once.
        /// </summary>
        private void textBoxNumericSmoothFactor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    CheckButtonOkEnabled();
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void textBoxNumericSmoothFactor_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The smoothness is committed only when the box reports no error, and the value is
                // cast to int because the box holds integers. Invalid text leaves the previous
                // smoothness, 2 at first.
                if (this.textBoxNumericSmoothFactor.CurrentErrorType == TextBoxNumeric.ErrorType.None)
                {
                    m_extractPrarm.Smoothness = (int)this.textBoxNumericSmoothFactor.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void textBoxFilterParam_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // A value of zero or more clears the error. A negative value shows an error, but
                // only when text is present, so an empty box gets no new error.
                if (this.textBoxFilterParam.Value >= 0)
                {
                    m_errorProvider.Clear();

                }
                else if (this.textBoxFilterParam.Text != string.Empty)
                {
                    m_errorProvider.SetIconAlignment(this.textBoxFilterParam, ErrorIconAlignment.MiddleLeft);
                    m_errorProvider.SetError(this.textBoxFilterParam, SpatialAnalystResources.String_SurfaceAnalyst_Error_ResampleFactor);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void textBoxFilterParam_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // A value is committed only when there is no error and the box is not empty.
                // Otherwise the box reverts to the last committed tolerance; for example, typing
                // -1 and leaving restores 0.
                if (m_errorProvider.GetError(this.textBoxFilterParam) == string.Empty 
                    && this.textBoxFilterParam.Text != string.Empty)
                {
                    m_extractPrarm.ResampleTolerance = this.textBoxFilterParam.Value;
                }
                else
                {
                    this.textBoxFilterParam.Value = m_extractPrarm.ResampleTolerance;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void comboBoxSmoothMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Maps the displayed text back to the enum. The smooth factor box is enabled only
                // for BSpline or Polish, because None uses no smoothness.
                m_extractPrarm.SmoothMethod = this.GetSmoothMethodByString(this.comboBoxSmoothMethod.SelectedItem.ToString());
                this.textBoxNumericSmoothFactor.Enabled = m_extractPrarm.SmoothMethod != SmoothMethod.None;
                this.CheckButtonOkEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
