/*
 * Runs a dialog that samples grid cell values at the locations of a point dataset and writes them
 * as Z values into a new 3D point dataset. On load, the datasource and dataset combos are
 * preselected from the application's active datasources and datasets, and each selection or name
 * change re-evaluates whether OK is enabled. Clicking OK hands DoAnalyse to a progress form;
 * DoAnalyse creates the result dataset, walks the source points and raises the private Stepped
 * event for each record. The Stepped handler relays progress to that form and passes its cancel
 * request back through the event args. A canceled or failed run deletes the result dataset again.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 高程统计窗口
    /// </summary>
    internal class _FormStatisticAltitude : SuperMap.Desktop.UI.UIForm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UILabel m_labelPointDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointDataset;
        private SuperMap.Desktop.UI.UILabel m_labelPointDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxGridDataset;
        private SuperMap.Desktop.UI.UILabel m_labelGridDataset;
        private SuperMap.Desktop.UI.UILabel m_labelGridDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
        private SuperMap.Desktop.UI.UILabel m_labelResult3DDataset;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxPointDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxPointDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxGridDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxGridDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxResult3DDataset;

        /// <summary>
        /// Running progress baseline in percent, shared by CreatePoint3DResultDataset and the point
        /// loop in DoAnalyse. It is reset to 0 at the start of each run, raised to 10 once the
        /// result dataset is created, and set to 90 after the last record.
        /// </summary>
        private int m_percent;
        /// <summary>
        /// Created on each OK click and read by the Stepped handler, which uses it both to show
        /// progress and to detect a cancel request.
        /// </summary>
        private FormProgressAsyn<DatasetVector> m_progressForm;

        private delegate void SteppedHandler(object sender, SteppedEventArgs e);

        /// <summary>
        /// Subscribed only for the duration of DoAnalyse and removed again in its finally block, so
        /// progress events raised outside a run reach no handler.
        /// </summary>
        private event SteppedHandler Stepped;

        public _FormStatisticAltitude()
        {
            // The Load handler is attached only after InitializeComponent has built the controls
            // it configures; any failure is written to the output window instead of being thrown
            // to the caller.
            try
            {
                InitializeComponent();
                this.Load += new EventHandler(_FormStatisticAltitude_Load);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _FormStatisticAltitude_Load(object sender, EventArgs e)
        {
            try
            {
                // The result combo lists writable datasources only, because the new dataset is
                // created there. The two input combos may also offer read-only sources.
                this.m_comboBoxResultDatasource.IncludeReadOnly = false;
                this.m_comboBoxPointDatasource.IncludeReadOnly = true;
                this.m_comboBoxGridDatasource.IncludeReadOnly = true;

                this.m_comboBoxPointDataset.DatasetTypes = new DatasetType[] { DatasetType.Point };
                this.m_comboBoxGridDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
                // Default result name. The name box is then linked to the result datasource combo,
                // and its IsError flag is what EnableOkButton checks.
                this.m_textBoxResult3DDataset.Text = "point3D";
                this.m_textBoxResult3DDataset.ComboboxDatasource = this.m_comboBoxResultDatasource;

                Datasource activeDatasource = null;
                Datasource modifiableDataSource = null;
                // After this loop, modifiableDataSource is the first writable active datasource.
                // activeDatasource is that same one, or the last active datasource when none is
                // writable, or null when there are none.
                foreach (var item in Application.ActiveDatasources)
                {
                    activeDatasource = item;
                    if (!item.IsReadOnly)
                    {
                        modifiableDataSource = item;
                        break;
                    }
                }

                if (m_comboBoxPointDatasource.Items.Count > 0)
                {
                    if (activeDatasource != null)
                    {
                        m_comboBoxPointDatasource.SelectedDatasource = activeDatasource;
                    }
                    else
                    {
                        this.m_comboBoxPointDatasource.SelectedIndex = 0;
                    }
                    // The handler is called directly so the point dataset list follows the
                    // datasource chosen here; it does not use its sender or event arguments, so
                    // null is passed.
                    m_comboBoxPointDatasource_SelectedIndexChanged(null, null);
                }
                if (m_comboBoxGridDatasource.Items.Count > 0)
                {
                    if (activeDatasource != null)
                    {
                        m_comboBoxGridDatasource.SelectedDatasource = activeDatasource;
                    }
                    else
                    {
                        this.m_comboBoxGridDatasource.SelectedIndex = 0;
                    }
                    m_comboBoxGridDatasource_SelectedIndexChanged(null, null);
                }
                if (m_comboBoxResultDatasource.Items.Count > 0)
                {
                    // The result defaults to the first writable active datasource, falling back to
                    // the first entry in the list.
                    if (modifiableDataSource != null)
                    {
                        m_comboBoxResultDatasource.SelectedDatasource = modifiableDataSource;
                    }
                    else
                    {
                        this.m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }

                // The captions set in the designer are replaced with resource strings here.
                // EnableOkButton runs last, so OK reflects all the preselections made above.
                InitializeResources();
                EnableOkButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            try {
				this.Text = SpatialAnalystResources.String_StatisticAltitude;
				this.m_groupBoxPointDataset.Text = SpatialAnalystResources.String_StatisticAltitude_Point;
				this.m_labelPointDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelPointDataset.Text = Resources.String_Label_Dataset;

				this.m_groupBoxGridDataset.Text = SpatialAnalystResources.String_StatisticAltitude_Grid;
                this.m_labelGridDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
                this.m_labelGridDataset.Text = Resources.String_Label_Dataset;

				this.m_groupBoxResult.Text = CoreResources.String_Control_ResultData;
				this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
				this.m_labelResult3DDataset.Text = SpatialAnalystResources.String_StatisticAltitude_Label_Point3D;

				this.m_buttonOk.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

        /// <summary>
        /// 点数据集数据源改变
        /// </summary>
        private void m_comboBoxPointDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinding the dataset combo to the new datasource repopulates it with point
                // datasets only, because of the DatasetTypes filter set on load.
                this.m_comboBoxPointDataset.Datasource = this.m_comboBoxPointDatasource.SelectedDatasource;
                if (m_comboBoxPointDataset.Items.Count > 0)
                {
                    // Prefers the first active point dataset that belongs to the selected
                    // datasource; otherwise the first item in the list is chosen.
                    List<DatasetType> containsDataTypes = new List<DatasetType>() { DatasetType.Point };
                    Dataset dataset = null;
                    foreach (var item in Application.ActiveDatasets)
                    {
                        if (containsDataTypes.Contains(item.Type) && m_comboBoxPointDatasource.SelectedDatasource == item.Datasource)
                        {
                            dataset = item;
                            break;
                        }
                    }
                    if (dataset != null)
                    {
                        m_comboBoxPointDataset.SelectedDataset = dataset;
                    }
                    else
                    {
                        m_comboBoxPointDataset.SelectedIndex = 0;
                    }
                }
                // Runs even when the list is empty, so a datasource without point datasets leaves
                // OK disabled.
                EnableOkButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Grid数据集数据源改变
        /// </summary>
        private void m_comboBoxGridDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the point handler: it rebinds to the selected datasource and then
                // prefers an active grid dataset from that datasource over the first item.
                this.m_comboBoxGridDataset.Datasource = this.m_comboBoxGridDatasource.SelectedDatasource;
                if (m_comboBoxGridDataset.Items.Count > 0)
                {
                    List<DatasetType> containsDataTypes = new List<DatasetType>() { DatasetType.Grid };
                    Dataset dataset = null;
                    foreach (var item in Application.ActiveDatasets)
                    {
                        if (containsDataTypes.Contains(item.Type) && m_comboBoxGridDatasource.SelectedDatasource == item.Datasource)
                        {
                            dataset = item;
                            break;
                        }
                    }
                    if (dataset != null)
                    {
                        m_comboBoxGridDataset.SelectedDataset = dataset;
                    }
                    else
                    {
                        m_comboBoxGridDataset.SelectedIndex = 0;
                    }
                }
                EnableOkButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 结果数据集数据源改变
        /// </summary>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 三维结果数据集名称改变
        /// </summary>
        private void m_textBoxResult3DDataset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                EnableOkButton();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行分析
        /// </summary>
        /// <returns></returns>
        private DatasetVector DoAnalyse()
        {
            DatasetVector outputDataset = null;
            bool isCanceled = false;
            DatasetVector result = null;
            string logInfo = string.Empty;
            try
            {
                m_percent = 0;
                DatasetVector point = this.m_comboBoxPointDataset.SelectedDataset as DatasetVector;
                DatasetGrid grid = this.m_comboBoxGridDataset.SelectedDataset as DatasetGrid;

                this.Stepped += new SteppedHandler(_FormStatisticAltitude_Stepped);

                // The name actually used comes from GetAvailableDatasetName, so it can differ from
                // the typed text. The log messages therefore use result.Name.
                string datasetName = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(this.m_textBoxResult3DDataset.Text);
                // The result takes the projection of the point dataset, so each written X and Y
                // keeps its meaning. This call also raises the first progress step, to 10%.
                result = CreatePoint3DResultDataset(m_comboBoxResultDatasource.SelectedDatasource, datasetName, point.PrjCoordSys);
                Recordset psource = null;
                if (result != null)
                {
                    psource = point.Query("", CursorType.Dynamic);
                }

                if (result != null)
                {
                   
                    int recordCount = 0;
                    double eachPercent = 80;
                    int tempPercent = 0;
                    // Writes go through the recordset's batch when one exists. The batch collects
                    // up to _Toolkit.MaxRecordCount records and is committed with Batch.Update
                    // after the loop; without a batch, each record is updated as it is added.
                    SuperMap.Data.Recordset rPoint3D = result.Query("", CursorType.Dynamic);
                    if (rPoint3D.Batch != null)
                    {
                        rPoint3D.Batch.MaxRecordCount = _Toolkit.MaxRecordCount;
                        rPoint3D.Batch.Begin();
                    }

                    GeoPoint pointObject = null;
                    psource.MoveFirst();
                    while (!psource.IsEOF)
                    {
                        pointObject = psource.GetGeometry() as GeoPoint;
                        // XYToGrid converts the point's map coordinate into a column (X) and row
                        // (Y) of the grid.
                        System.Drawing.Point pt = grid.XYToGrid(pointObject.InnerPoint);
                        double value = grid.NoValue;
                        // A point that falls outside the grid's column and row range keeps the
                        // grid's NoValue as its Z. Only cells inside the range are read with
                        // GetValue.
                        if (pt.X < grid.Width && pt.X >= 0 && pt.Y < grid.Height && pt.Y >= 0)
                        {
                            value = grid.GetValue(pt.X, pt.Y);
                        }
                        // X and Y are copied from the source point unchanged; only Z comes from
                        // the grid.
                        GeoPoint3D point3D = new GeoPoint3D(pointObject.X, pointObject.Y, value);
                        rPoint3D.AddNew(point3D);
                        if (rPoint3D.Batch == null)
                        {
                            rPoint3D.Update();
                        }
                        // Both geometries are released on every pass so native objects do not pile
                        // up over large datasets.
                        CommonToolkit.ReleaseGeometry(ref pointObject);
                        CommonToolkit.ReleaseGeometry(ref point3D);
                        recordCount++;
                        // eachPercent is a double, so the division is done in floating point and
                        // then truncated. For example, with 200 records at record 50,
                        // (int)(80*50/200) = 20, which is added to the 10 base to give 30%. The
                        // last record gives 10 + 80 = 90.
                        tempPercent = (int)(eachPercent * recordCount / psource.RecordCount);

                        tempPercent = m_percent + tempPercent;
                        string message = "(" + recordCount.ToString() + "/" + psource.RecordCount + ")";
                        SteppedEventArgs e = new SteppedEventArgs(tempPercent, new TimeSpan(0, 0, 0, 0),
                                            SpatialAnalystResources.String_AttributeStastics_SaveResultDataset,
                                            SpatialAnalystResources.String_AttributeStastics_SavingResultDataset + result.Name + "..." + message, "");
                        OnStepped(this, e);
                        // The Stepped handler sets Cancel when the user cancels in the progress
                        // form. The loop stops before MoveNext, and the finally block later
                        // deletes the partly filled result.
                        if (e.Cancel)
                        {
                            isCanceled = true;
                            break;
                        }

                        // After the final record, the reached percentage becomes the new baseline.
                        if (recordCount == psource.RecordCount)
                        {
                            m_percent = tempPercent;
                        }
                        psource.MoveNext();
                    }
                    // A canceled batch is not committed, since the dataset is deleted anyway.
                    if (rPoint3D.Batch != null && !isCanceled)
                    {
                        rPoint3D.Batch.Update();
                    }
                    if (!isCanceled)
                    {
                        logInfo = string.Format(SpatialAnalystResources.String_StatisticAltitude_Point3D_Successed, point.Name, grid.Name, result.Name);
                    }
                    else
                    {
                        logInfo = string.Format(SpatialAnalystResources.String_StatisticAltitude_Point3D_Failed, point.Name, grid.Name, result.Name);
                    }
                    // The result recordset is released here, while the source recordset is
                    // released after the log line below.
                    CommonToolkit.ReleaseRecordset(ref rPoint3D);
                    outputDataset = result;
                }
                else
                {
                    // The result dataset could not be created, so the log falls back to the
                    // computed name.
                    logInfo = string.Format(SpatialAnalystResources.String_StatisticAltitude_Point3D_Failed, point.Name, grid.Name, datasetName);
                }
                Application.ActiveApplication.Output.Output(logInfo);
                CommonToolkit.ReleaseRecordset(ref psource);
            }
            catch (Exception ex)
            {
                // The exception is logged and DoAnalyse still returns; outputDataset is then null,
                // so the finally block reports failure and removes any created result.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StatisticAltitude);
            }
            finally
            {
                bool isDelResultDataset = false;
                // Removing a newly constructed delegate works because C# delegates compare equal
                // when they share the same target and method.
                this.Stepped -= new SteppedHandler(_FormStatisticAltitude_Stepped);
                // There are three outcomes. A cancel deletes the result, a set outputDataset
                // counts as success, and anything else counts as failure and deletes the result.
                if (isCanceled)
                {
                    isDelResultDataset = true;
                }
                else if (outputDataset != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.StatisticAltitude);
                }
                else
                {
                    isDelResultDataset = true;
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.StatisticAltitude);
                }

                if (isDelResultDataset && result != null)
                {
                    // DoAnalyse can run on a thread other than the form's, so the delete is
                    // marshalled onto the form's thread with Invoke.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new Action<DatasetVector>((dataset) =>
                        {
                            if (dataset != null)
                            {
                                dataset.Datasource.Datasets.Delete(dataset.Name);
                            }
                        }), result);
                    }
                    else
                    {
                        if (result != null)
                        {
                            result.Datasource.Datasets.Delete(result.Name);
                        }
                    }
                    // Clearing both references makes the method return null, which tells the OK
                    // handler that no result exists.
                    result = null;
                    outputDataset = null;
                }
            }
            return outputDataset;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            // The function start is recorded before the try block. DoAnalyse records the matching
            // success or failure in its finally block.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.StatisticAltitude);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DatasetVector>(this.Text, true);
                // DoWork runs DoAnalyse under the progress form and passes back its result. A null
                // result leaves the dialog open.
                DatasetVector resultDataset = m_progressForm.DoWork(DoAnalyse);
                if (resultDataset != null)
                {
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                    // Setting DialogResult closes the modal dialog with OK, after the workspace
                    // tree has been refreshed for the result datasource.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.StatisticAltitude);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void _FormStatisticAltitude_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                // Progress is shown only while a progress form exists. A missing form, or one the
                // user canceled, sets Cancel, and the point loop in DoAnalyse reacts to that after
                // each record.
                if (this.m_progressForm != null)
                {
                    this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                if (this.m_progressForm == null || this.m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// OK按钮是否启用
        /// </summary>
        private void EnableOkButton()
        {
            // OK requires a result datasource, a point dataset and a grid dataset to be selected,
            // and the result name box to report no error.
            if (m_comboBoxResultDatasource.SelectedIndex == -1 ||
                m_comboBoxPointDataset.SelectedIndex == -1 ||
                m_comboBoxGridDataset.SelectedIndex == -1 ||
                this.m_textBoxResult3DDataset.IsError)
            {
                this.m_buttonOk.Enabled = false;
            }
            else
            {
                this.m_buttonOk.Enabled = true;
            }
        }

        /// <summary>
        /// 创建PointZ结果数据集
        /// </summary>
        private DatasetVector CreatePoint3DResultDataset(Datasource datasource, string name, PrjCoordSys prjCoordSys)
        {
            DatasetVector result = null;
            try
            {
                // Adds a fixed 10% for creating the dataset, then reports it. Any Cancel set in
                // reply to this step is not checked.
                m_percent = m_percent + 10;
                SteppedEventArgs eventArgs = new SteppedEventArgs(m_percent, new TimeSpan(0, 0, 0, 0), SpatialAnalystResources.String_StatisticAltitude, SpatialAnalystResources.String_AttributeStatistics_GenerateResultDataset, "");
                OnStepped(this, eventArgs);

                // The result is created as PointZ so that each record can carry the sampled grid
                // value as its Z coordinate.
                DatasetVectorInfo resultVectorInfo = new DatasetVectorInfo(name, DatasetType.PointZ);
                result = datasource.Datasets.Create(resultVectorInfo);
                result.PrjCoordSys = prjCoordSys;
            }
            catch (Exception ex)
            {
                // On failure the method returns null, and DoAnalyse then logs a failed run without
                // opening any recordset on the result.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        /// <summary>
        /// 创建表格结果数据集
        /// </summary>
        private DatasetVector CreateTabularResultDataset(Datasource datasource, string name)
        {
            DatasetVector result = null;
            try
            {
                // Creates a tabular dataset with three double fields, X, Y and Altitude. If adding
                // a field throws, the dataset already created is still returned.
                DatasetVectorInfo resultVectorInfo = new DatasetVectorInfo(name, DatasetType.Tabular);
                result = datasource.Datasets.Create(resultVectorInfo);

                FieldInfo fieldInfo = new FieldInfo("X", FieldType.Double);
                result.FieldInfos.Add(fieldInfo);
                fieldInfo = new FieldInfo("Y", FieldType.Double);
                result.FieldInfos.Add(fieldInfo);
                fieldInfo = new FieldInfo("Altitude", FieldType.Double);
                result.FieldInfos.Add(fieldInfo);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }

        #region OnStepped
        /// <summary>
        /// Raises Stepped synchronously on the calling thread. When no handler is attached, nothing
        /// happens.
        /// </summary>
        private void OnStepped(object sender, SteppedEventArgs e)
        {
            if (Stepped != null)
            {
                Stepped(sender, e);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Follows the standard Windows Forms pattern: designer components are disposed only on an
        /// explicit Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes (point input, grid input, result) and the OK and Cancel
        /// buttons. AcceptButton and CancelButton map Enter to OK and Escape to Cancel, and the
        /// captions set here are replaced by InitializeResources when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelPointDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPointDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxPointDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxPointDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelPointDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxGridDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxGridDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelGridDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGridDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelGridDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResult3DDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResult3DDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxPointDataset.SuspendLayout();
            this.m_groupBoxGridDataset.SuspendLayout();
            this.m_groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelPointDatasource
            // 
            this.m_labelPointDatasource.AutoSize = true;
            this.m_labelPointDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelPointDatasource.Name = "m_labelPointDatasource";
            this.m_labelPointDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelPointDatasource.TabIndex = 0;
            this.m_labelPointDatasource.Text = "Datasource:";
            // 
            // m_comboBoxPointDatasource
            // 
            this.m_comboBoxPointDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxPointDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxPointDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDatasource.FormattingEnabled = true;
            this.m_comboBoxPointDatasource.Location = new System.Drawing.Point(94, 20);
            this.m_comboBoxPointDatasource.Name = "m_comboBoxPointDatasource";
            this.m_comboBoxPointDatasource.Size = new System.Drawing.Size(156, 22);
            this.m_comboBoxPointDatasource.TabIndex = 1;
            this.m_comboBoxPointDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxPointDataset
            // 
            this.m_groupBoxPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointDataset);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointDataset);
            this.m_groupBoxPointDataset.Controls.Add(this.m_comboBoxPointDatasource);
            this.m_groupBoxPointDataset.Controls.Add(this.m_labelPointDatasource);
            this.m_groupBoxPointDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxPointDataset.Name = "m_groupBoxPointDataset";
            this.m_groupBoxPointDataset.Size = new System.Drawing.Size(256, 76);
            this.m_groupBoxPointDataset.TabIndex = 0;
            this.m_groupBoxPointDataset.TabStop = false;
            this.m_groupBoxPointDataset.Text = "Point";
            // 
            // m_comboBoxPointDataset
            // 
            this.m_comboBoxPointDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxPointDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxPointDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointDataset.FormattingEnabled = true;
            this.m_comboBoxPointDataset.IsFirstItemEmpty = false;
            this.m_comboBoxPointDataset.Location = new System.Drawing.Point(94, 48);
            this.m_comboBoxPointDataset.Name = "m_comboBoxPointDataset";
            this.m_comboBoxPointDataset.Size = new System.Drawing.Size(156, 22);
            this.m_comboBoxPointDataset.TabIndex = 3;
            // 
            // m_labelPointDataset
            // 
            this.m_labelPointDataset.AutoSize = true;
            this.m_labelPointDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelPointDataset.Name = "m_labelPointDataset";
            this.m_labelPointDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelPointDataset.TabIndex = 2;
            this.m_labelPointDataset.Text = "Dataset:";
            // 
            // m_groupBoxGridDataset
            // 
            this.m_groupBoxGridDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGridDataset.Controls.Add(this.m_comboBoxGridDataset);
            this.m_groupBoxGridDataset.Controls.Add(this.m_labelGridDataset);
            this.m_groupBoxGridDataset.Controls.Add(this.m_comboBoxGridDatasource);
            this.m_groupBoxGridDataset.Controls.Add(this.m_labelGridDatasource);
            this.m_groupBoxGridDataset.Location = new System.Drawing.Point(12, 94);
            this.m_groupBoxGridDataset.Name = "m_groupBoxGridDataset";
            this.m_groupBoxGridDataset.Size = new System.Drawing.Size(256, 76);
            this.m_groupBoxGridDataset.TabIndex = 1;
            this.m_groupBoxGridDataset.TabStop = false;
            this.m_groupBoxGridDataset.Text = "Grid";
            // 
            // m_comboBoxGridDataset
            // 
            this.m_comboBoxGridDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxGridDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxGridDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridDataset.FormattingEnabled = true;
            this.m_comboBoxGridDataset.IsFirstItemEmpty = false;
            this.m_comboBoxGridDataset.Location = new System.Drawing.Point(94, 48);
            this.m_comboBoxGridDataset.Name = "m_comboBoxGridDataset";
            this.m_comboBoxGridDataset.Size = new System.Drawing.Size(156, 22);
            this.m_comboBoxGridDataset.TabIndex = 3;
            // 
            // m_labelGridDataset
            // 
            this.m_labelGridDataset.AutoSize = true;
            this.m_labelGridDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridDataset.Location = new System.Drawing.Point(7, 51);
            this.m_labelGridDataset.Name = "m_labelGridDataset";
            this.m_labelGridDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelGridDataset.TabIndex = 2;
            this.m_labelGridDataset.Text = "Dataset:";
            // 
            // m_comboBoxGridDatasource
            // 
            this.m_comboBoxGridDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxGridDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGridDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxGridDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGridDatasource.FormattingEnabled = true;
            this.m_comboBoxGridDatasource.Location = new System.Drawing.Point(94, 20);
            this.m_comboBoxGridDatasource.Name = "m_comboBoxGridDatasource";
            this.m_comboBoxGridDatasource.Size = new System.Drawing.Size(156, 22);
            this.m_comboBoxGridDatasource.TabIndex = 1;
            this.m_comboBoxGridDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGridDatasource_SelectedIndexChanged);
            // 
            // m_labelGridDatasource
            // 
            this.m_labelGridDatasource.AutoSize = true;
            this.m_labelGridDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGridDatasource.Location = new System.Drawing.Point(7, 23);
            this.m_labelGridDatasource.Name = "m_labelGridDatasource";
            this.m_labelGridDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelGridDatasource.TabIndex = 0;
            this.m_labelGridDatasource.Text = "Datasoruce:";
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_textBoxResult3DDataset);
            this.m_groupBoxResult.Controls.Add(this.m_labelResult3DDataset);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(12, 176);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(256, 76);
            this.m_groupBoxResult.TabIndex = 2;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "Result Data";
            // 
            // m_textBoxResult3DDataset
            // 
            this.m_textBoxResult3DDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxResult3DDataset.ComboboxDatasource = null;
            this.m_textBoxResult3DDataset.Datasoruce = null;
            this.m_textBoxResult3DDataset.Location = new System.Drawing.Point(94, 48);
            this.m_textBoxResult3DDataset.Name = "m_textBoxResult3DDataset";
            this.m_textBoxResult3DDataset.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxResult3DDataset.TabIndex = 3;
            this.m_textBoxResult3DDataset.TextChanged += new System.EventHandler(this.m_textBoxResult3DDataset_TextChanged);
            // 
            // m_labelResult3DDataset
            // 
            this.m_labelResult3DDataset.AutoSize = true;
            this.m_labelResult3DDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResult3DDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelResult3DDataset.Name = "m_labelResult3DDataset";
            this.m_labelResult3DDataset.Size = new System.Drawing.Size(77, 12);
            this.m_labelResult3DDataset.TabIndex = 2;
            this.m_labelResult3DDataset.Text = "PointResult:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(94, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(156, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOk.Location = new System.Drawing.Point(110, 259);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(191, 259);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormStatisticAltitude
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(278, 294);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_groupBoxGridDataset);
            this.Controls.Add(this.m_groupBoxPointDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormStatisticAltitude";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "StaticsAtitude";
            this.m_groupBoxPointDataset.ResumeLayout(false);
            this.m_groupBoxPointDataset.PerformLayout();
            this.m_groupBoxGridDataset.ResumeLayout(false);
            this.m_groupBoxGridDataset.PerformLayout();
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
