/*
 * Shows a dialog that splits a grid dataset into two result grids along the GeoLine passed to the
 * constructor. The constructor stores the line, the source dataset and the map form. OnLoad then
 * sets captions, seeds default parameters, pushes them into the controls and evaluates the OK
 * button, in that order. Only after that does it set m_isInitialize. From then on the change
 * handlers copy control values back into the m_ fields, and each change re-checks whether OK is
 * allowed. OK runs DoClip inside a cancellable progress form. DoClip calls RasterClip.Split, then
 * computes extremes on both outputs and reports the outcome to the output window.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Analyst.SpatialAnalyst;

namespace SuperMap.Desktop
{
	/// <summary>
    /// 分割DEM窗口
    /// </summary>
	public partial class _FormSplitDEM : UIForm
    {
        #region 控件变量定义

        /// <summary>
        /// These fields are the working parameters read by DoClip and the map helpers; the controls
        /// only mirror them.
        /// </summary>
        private Datasource m_sourceDatasource = null;
        private Dataset m_sourceDataset = null;
        private Datasource m_resultDatasource = null;
        private string m_resultDatasetLeft = null;
        private string m_resultDatasetRight = null;
        private bool m_isShowResultLeft = false;
        private bool m_isShowResultRight = false;

        /// <summary>
        /// The split line comes from the caller and is never changed here; when it is null, OK
        /// stays disabled.
        /// </summary>
        private GeoLine m_splitLine = null;
        private IFormMap m_formMap = null;
        private FormProgressAsyn<bool> m_progressForm;
        /// <summary>
        /// Stays false until OnLoad finishes. The source combo and checkbox handlers skip their
        /// work while it is false, so the programmatic selections made in RefreshControlsValue do
        /// not overwrite the fields seeded by InitializeParametersValue.
        /// </summary>
        private bool m_isInitialize = false;

        #endregion

        #region 构造和析构方法

        /// <summary>
        /// 初始化窗口类的新实例
        /// </summary>
        public _FormSplitDEM(GeoLine splitLine, Dataset sourceDataset, IFormMap formMap)
        {
            try
            {
                InitializeComponent();
                InitializeControlsStates();
                m_splitLine = splitLine;
                m_sourceDataset = sourceDataset;
                m_formMap = formMap;
                // Errors here only have their stack trace logged, so the form can still be shown
                // with some fields unset.
                m_isInitialize = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 窗口事件

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            try
            {                
                // The order matters: RefreshControlsValue reads the fields set by
                // InitializeParametersValue, and SetButtonOKEnabled reads the fields as they stand
                // after that refresh.
                InitializeResources();
                InitializeParametersValue();
                RefreshControlsValue();
                SetButtonOKEnabled();
                m_isInitialize = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 控件初始状态

        private void InitializeControlsStates()
        {
            try
            {
                // Limits the source dataset list to Grid datasets, since the split works on raster
                // grids.
                m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 界面显示初始化

        private void InitializeResources()
        {
            try
            {
                this.Text = SpatialAnalystResources.String_SplitDEM;
                m_groupBoxSourceData.Text = Properties.Resources.String_GroupBox_SourceData;
                m_labelSourceDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelSourceDataset.Text = Properties.Resources.String_Label_Dataset;
                m_groupBoxResultData.Text = Properties.Resources.String_GroupBox_ResultData;
                m_labelResultDatasource.Text = Properties.Resources.String_Label_Datasource;
                m_labelResultLeft.Text = SpatialAnalystResources.String_Control_Dataset1;
                m_labelResultRight.Text = SpatialAnalystResources.String_Control_Dataset2;
                // The same format string is used for both check boxes, filled with "1" or "2" to
                // tell the two results apart.
                m_checkBoxShowResultLeft.Text = string.Format(SpatialAnalystResources.String_SplitDEM_ShowResult, "1");
                m_checkBoxShowResultRight.Text = string.Format(SpatialAnalystResources.String_SplitDEM_ShowResult, "2");
                m_buttonOK.Text = Properties.Resources.String_Button_OK;
                m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void InitializeParametersValue()
        {
            try
            {
                if (m_sourceDataset != null)
                {
                    m_sourceDatasource = m_sourceDataset.Datasource;
                }
                // This can be null when the combo has no selection yet; RefreshControlsValue then
                // falls back to the first item.
                m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                // These default output names can be edited through the two text boxes.
                m_resultDatasetLeft = "RasterClip1";
                m_resultDatasetRight = "RasterClip2";
                m_isShowResultLeft = false;
                m_isShowResultRight = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void RefreshControlsValue()
        {
            try
            {
                // When no source datasource is known, the first item is selected. That selection
                // does not update m_sourceDatasource, because its handler is gated by
                // m_isInitialize, so the dataset combo below receives the field's current value.
                if (m_sourceDatasource == null)
                {
                    if (m_comboBoxSourceDatasource.Items.Count > 0)
                    {
                        m_comboBoxSourceDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_comboBoxSourceDatasource.SelectedDatasource = m_sourceDatasource;
                }
                // The dataset combo lists datasets of whatever datasource it is given. It is set
                // before SelectedDataset so that the passed-in dataset can be found in its list.
                m_comboBoxSourceDataset.Datasource = m_sourceDatasource;

                if (m_sourceDataset == null)
                {
                    if (m_comboBoxSourceDataset.Items.Count > 0)
                    {
                        m_comboBoxSourceDataset.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_comboBoxSourceDataset.SelectedDataset = m_sourceDataset;
                }

                // The result datasource handler is not gated by m_isInitialize. Any selection
                // change raised here therefore also writes m_resultDatasource and the text boxes'
                // Datasoruce, ahead of the assignments below.
                if (m_resultDatasource == null)
                {
                    if (m_comboBoxResultDatasource.Items.Count > 0)
                    {
                        m_comboBoxResultDatasource.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_comboBoxResultDatasource.SelectedDatasource = m_resultDatasource;
                }
                m_textBoxResultLeft.Datasoruce = m_resultDatasource;
                // Setting Text raises TextChanged, which writes the same name back into
                // m_resultDatasetLeft and re-runs SetButtonOKEnabled.
                m_textBoxResultLeft.Text = m_resultDatasetLeft;
                m_textBoxResultRight.Datasoruce = m_resultDatasource;
                m_textBoxResultRight.Text = m_resultDatasetRight;
                m_checkBoxShowResultLeft.Checked = m_isShowResultLeft;
                m_checkBoxShowResultRight.Checked = m_isShowResultRight;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void SetButtonOKEnabled()
        {
            try
            {
                // The button is disabled first, so any failed condition or exception leaves it
                // disabled.
                m_buttonOK.Enabled = false;
                // All eight conditions must hold. For example, a source dataset, result datasource
                // and split line with left name "RasterClip1" but right name "" leaves OK
                // disabled.
                if (m_sourceDatasource != null && m_sourceDataset != null &&
                    m_resultDatasource != null && m_resultDatasetLeft != null && m_resultDatasetLeft != string.Empty &&
                    m_resultDatasetRight != null && m_resultDatasetRight != string.Empty && m_splitLine != null)
                {
                    m_buttonOK.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 值改变事件

        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isInitialize)
                {
                    // Changing the source datasource re-points the dataset combo, whose own
                    // SelectedIndexChanged then refreshes m_sourceDataset.
                    m_sourceDatasource = m_comboBoxSourceDatasource.SelectedDatasource;
                    m_comboBoxSourceDataset.Datasource = m_sourceDatasource;
                    SetButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isInitialize)
                {
                    m_sourceDataset = m_comboBoxSourceDataset.SelectedDataset;
                    SetButtonOKEnabled();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Both name boxes are given the new datasource as well, keeping them bound to the
                // datasource the results will be written into.
                m_resultDatasource = m_comboBoxResultDatasource.SelectedDatasource;
                m_textBoxResultLeft.Datasoruce = m_resultDatasource;
                m_textBoxResultRight.Datasoruce = m_resultDatasource;
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultLeft_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An emptied box stores "" here, which SetButtonOKEnabled treats like null.
                m_resultDatasetLeft = m_textBoxResultLeft.Text;
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxResultRight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_resultDatasetRight = m_textBoxResultRight.Text;
                SetButtonOKEnabled();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShowResultLeft_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Before initialization, the Checked values assigned in RefreshControlsValue are
                // ignored; the fields already hold those same values.
                if (m_isInitialize)
                {
                    m_isShowResultLeft = m_checkBoxShowResultLeft.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxShowResultRight_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isInitialize)
                {
                    m_isShowResultRight = m_checkBoxShowResultRight.Checked;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor is restored in the finally block, even when the split throws.
                this.Cursor = Cursors.WaitCursor;
                // Stored in a field so that RasterClip_Stepped, which runs during DoWork, can
                // report progress and read the cancel flag.
                m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
                // The datasource tree is refreshed and the dialog closed with OK both when DoClip
                // returns true and when the user cancelled. A plain failure leaves the dialog open
                // for another try.
                if (m_progressForm.DoWork(DoClip) || m_progressForm.IsCancel)
                {
                    // Uses the combo's current selection, which the result datasource handler
                    // keeps equal to m_resultDatasource.
                    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxResultDatasource.SelectedDatasource);
                    
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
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

        private void RasterClip_Stepped(object sender, SteppedEventArgs e)
        {
            try
            {
                if (m_progressForm != null)
                {
                    // Passes the analysis step's message, percent and remaining time straight to
                    // the progress form.
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                // Setting e.Cancel asks RasterClip to stop. This happens when the user cancelled,
                // or when no progress form exists to report to.
                if ((m_progressForm == null) || (m_progressForm.IsCancel))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 分割DEM

        /// <summary>
        /// 执行分割DEM
        /// </summary>
        private bool DoClip()
        {
            bool result = false;
            try
            {
                // The FunctionStart call is paired with either FunctionSuccess or FunctionFailed
                // below, depending on what Split returns. An exception skips both and is logged
                // with the function ID instead.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SplitDEM);
                // RasterClip.Stepped is a static event, so it is subscribed just for this run and
                // removed in the finally block. Otherwise handlers would pile up across runs and
                // keep this form referenced. A new delegate with the same target and method still
                // removes the earlier one.
                RasterClip.Stepped += new SteppedEventHandler(RasterClip_Stepped);
                // Writes two new datasets, named by the two text boxes, into the result
                // datasource, one on each side of m_splitLine.
                result = RasterClip.Split(m_sourceDataset, m_splitLine, m_resultDatasource, m_resultDatasetLeft, m_resultDatasetRight);

                if (result)
                {
                    // The datasets are looked up again by name. The "as" cast yields null if a
                    // name is missing or is not a grid, and the null checks below then skip that
                    // side.
                    DatasetGrid datasetLeft = m_resultDatasource.Datasets[m_resultDatasetLeft] as DatasetGrid;
                    DatasetGrid datasetRight = m_resultDatasource.Datasets[m_resultDatasetRight] as DatasetGrid;
                    if (datasetLeft != null)
                    {
                        // Computes the grid's extreme values after the split writes the cells.
                        datasetLeft.CalculateExtremum();
                    }
                    if (datasetRight != null)
                    {
                        datasetRight.CalculateExtremum();
                    }
                    Application.ActiveApplication.Output.Output(string.Format(SpatialAnalystResources.String_SplitDEM_Success, m_resultDatasetLeft, m_resultDatasetRight));

                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SplitDEM);
                }
                else
                {
                    Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_SplitDEM_Faild);
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SplitDEM);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SplitDEM);
            }
            finally
            {
                RasterClip.Stepped -= new SteppedEventHandler(RasterClip_Stepped);
            }
            // Stays false if Split failed or anything threw, which makes m_buttonOK_Click keep the
            // dialog open unless the user cancelled.
            return result;
        }

        #endregion

        #region 显示到地图


        /// <summary>
        /// Adds each result chosen by the show flags to the map form's map. Nothing is added when
        /// no map form was supplied.
        /// </summary>
        private void ShowResultOnCurrentMap()
        {
            try
            {
                if (m_formMap != null)
                {
                    if (m_isShowResultLeft)
                    {
                        // The first result is drawn at opaque rate 30 and the second at 60, so the
                        // two halves look different where they meet.
                        AddDatasetToMap(m_resultDatasetLeft, 30);
                    }
                    if (m_isShowResultRight)
                    {
                        AddDatasetToMap(m_resultDatasetRight, 60);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void AddDatasetToMap(string datasetName, int opaqueRate)
        {
            try
            {
                // A name with no matching dataset gives null, and then nothing is added.
                Dataset targetDataset = m_resultDatasource.Datasets[datasetName];
                if (targetDataset != null)
                {
                    Mapping.Layer layer = CommonToolkit.MapWrap.AddDatasetToMap(m_formMap.MapControl.Map, targetDataset, true);
                    // The opaque rate is applied only when the added layer's additional setting is
                    // a grid setting.
                    SuperMap.Mapping.LayerSettingGrid additional = layer.AdditionalSetting as SuperMap.Mapping.LayerSettingGrid;
                    if (additional != null)
                    {
                        additional.OpaqueRate = opaqueRate;
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        /// <summary>
        /// The dialog closes through the button's DialogResult of Cancel and the form's
        /// CancelButton, both set in the designer, so this handler does no work.
        /// </summary>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {

        }
    }
}
