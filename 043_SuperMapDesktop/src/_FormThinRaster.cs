/*
 * Collects a grid or single-band image dataset, a no-value, a tolerance and a target datasource
 * and name, then runs ConversionAnalyst.ThinRaster on them under a progress form. Control events
 * keep the cached values (m_tolerance, m_resultDatasetName, m_datasetRaster) and the OK button in
 * step with the inputs, and SetOKButtonEnabled is rerun after each change. A pick mode hides the
 * dialog and switches the active map to tracking. It shows the raster value under the cursor, and
 * on a click, Escape or closing of the map form it restores the map and reopens the dialog with
 * ShowDialog. DoConvert swaps ConversionAnalyst's shared settings and Stepped handler in for one
 * run and restores them in its finally block.
 */
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    public partial class _FormThinRaster : SuperMap.Desktop.UI.UIForm
    {
        public _FormThinRaster()
        {
            InitializeComponent();
            this.InitializeResource();
            this.SetDefaultValue();
            // Events are hooked only after SetDefaultValue, so the combo selections made while
            // filling defaults raise no handlers; that is why SetDefaultValue sets m_datasetRaster
            // and the no-value itself.
            this.RegisterEvents();
            //判断数据集是否已经在地图中打开了
            CheckRasterLayerOpened();
            //判断是否可以拾取值
            this.m_buttonPickSpecifiedValue.Enabled = m_isRasterLayerOpened;
            this.m_buttonPickSpecifiedValue.TipText = SpatialAnalystResources.String_Tip_PickUpRasterCell;
            this.m_buttonPickSpecifiedValue.IsShowTip = true;
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void RegisterEvents()
        {
            // Each input gets a change handler for live OK-button checks, and the two text boxes
            // also get a Validated handler that commits a valid entry or reverts to the cached
            // one.
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
            this.m_textBoxTolerance.TextChanged += new EventHandler(m_textBoxTolerance_TextChanged);
            this.m_textBoxTolerance.Validated += new EventHandler(m_textBoxTolerance_Validated);
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
            this.m_textBoxResultDataset.TextChanged += new EventHandler(m_textBoxResultDataset_TextChanged);
            this.m_textBoxResultDataset.Validated += new EventHandler(m_textBoxResultDataset_Validated);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
            this.m_buttonPickSpecifiedValue.Click += new EventHandler(m_buttonPickSpecifiedValue_Click);
        }

        /// <summary>
        /// 检查数据集已经在Map中打开
        /// </summary>
        private void CheckRasterLayerOpened()
        {
            // Only the map in the application's active form is searched, and a layer counts only
            // if its Dataset is the same object selected in the source combo. With no map form, or
            // with no matching layer, the flag stays false and picking stays disabled.
            try
            {
                m_isRasterLayerOpened = false;
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    List<Layer> layers = CommonToolkit.MapWrap.GetLayers(formMap.MapControl.Map);
                    foreach (Layer layer in layers)
                    {
                        if (layer.Dataset == this.m_comboBoxSourceDataset.SelectedDataset)
                        {
                            m_isRasterLayerOpened = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error only the stack trace is logged, and the flag keeps the false it was
                // reset to above.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region Events

        /// <summary>
        /// 源数据源发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Refilling the list selects its first entry when there is one, which raises the
            // dataset handler and so refreshes m_datasetRaster, the no-value and the pick button.
            this.InitializeSourceDatasetComboBox();
            this.SetOKButtonEnabled();
        }

        /// <summary>
        /// 源数据集发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MapControl_MouseMove reads this copy while picking, so it must follow the combo
            // selection.
            m_datasetRaster = m_comboBoxSourceDataset.SelectedDataset;
            this.SetNoValueControlStatus(m_datasetRaster);
            //判断数据集是否已经在地图中打开了
            CheckRasterLayerOpened();
            //判断是否可以拾取值
            this.m_buttonPickSpecifiedValue.Enabled = m_isRasterLayerOpened;
        }

        /// <summary>
        /// 结果数据源发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name box is pointed at the new datasource first, then its text is replaced by a
            // name that is free there, and that name becomes the committed one; with no datasource
            // the name is left as it was.
            Datasource datasource = this.m_comboBoxResultDatasource.SelectedDatasource;
            this.m_textBoxResultDataset.Datasoruce = datasource;
            if (datasource != null)
            {
                this.m_textBoxResultDataset.Text = datasource.Datasets.GetAvailableDatasetName(this.m_textBoxResultDataset.Text);
                this.m_resultDatasetName = this.m_textBoxResultDataset.Text.Trim();
            }
            this.SetOKButtonEnabled();
        }

        /// <summary>
        /// 容差发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTolerance_TextChanged(object sender, EventArgs e)
        {
            // Only edits made while the box has focus re-check OK; programmatic writes, such as
            // the revert in the Validated handler, rely on that handler's own check.
            if (this.m_textBoxTolerance.Focused)
            {
                this.SetOKButtonEnabled();
            }
        }

        /// <summary>
        /// 容差编辑完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxTolerance_Validated(object sender, EventArgs e)
        {
            // Commit or revert: a valid entry becomes m_tolerance, and an entry the box flags as
            // an error is overwritten by the last good value. For example, with m_tolerance at
            // 0.5, leaving the box with flagged text puts 0.5 back.
            if (m_textBoxTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None)
            {
                this.m_tolerance = this.m_textBoxTolerance.Value;
            }
            this.m_textBoxTolerance.Value = this.m_tolerance;

            this.SetOKButtonEnabled();
        }

        /// <summary>
        /// 结果数据集编辑改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_TextChanged(object sender, EventArgs e)
        {
            // Same focus rule as the tolerance box, so only typing re-checks OK here.
            if (this.m_textBoxResultDataset.Focused)
            {
                this.SetOKButtonEnabled();
            }
        }

        /// <summary>
        /// 结果数据集编辑完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_textBoxResultDataset_Validated(object sender, EventArgs e)
        {
            // Same commit-or-revert as the tolerance: a flagged name is replaced by the last
            // accepted, trimmed m_resultDatasetName.
            if (!this.m_textBoxResultDataset.IsError)
            {
                this.m_resultDatasetName = this.m_textBoxResultDataset.Text.Trim();
            }
            this.m_textBoxResultDataset.Text = this.m_resultDatasetName;
            
            this.SetOKButtonEnabled();
        }

        /// <summary>
        /// OK按钮被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // The message becomes the generic failure text once a dataset is known and is replaced
            // on success; with no dataset selected it stays empty, and an empty line is written at
            // the end.
            string message = string.Empty;
            try
            {
                Dataset dataset = this.m_comboBoxSourceDataset.SelectedDataset;
                if (dataset != null)
                {
                    message = string.Format(SpatialAnalystResources.String_ThinRaster_Failed, dataset.Name);

                    this.Cursor = Cursors.WaitCursor;
                    // The progress form is kept in a field because ConversionAnalyst_Stepped
                    // reports to it and reads its IsCancel flag; DoWork runs DoConvert and hands
                    // back the dataset it returned.
                    this.m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<Dataset>(this.Text, true);
                    Dataset result = this.m_progressForm.DoWork(DoConvert);

                    if (result != null)
                    {
                        // Refreshes the tree for the result datasource, and setting DialogResult
                        // to OK closes the modal dialog.
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultDatasource.SelectedDatasource);
                        this.DialogResult = DialogResult.OK;
                        message = string.Format(SpatialAnalystResources.String_ThinRaster_Successed, result.Name);
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.SpatialAnalystThinRasterMenu);
                    }
                    else
                    {
                        // The grid-specific failure text is used only for grid sources and only
                        // when the user did not cancel; image failures and cancels keep the
                        // generic text.
                        if (dataset.Type == DatasetType.Grid && !this.m_progressForm.IsCancel)
                        {
                            message = string.Format(SpatialAnalystResources.String_ThinRaster_GridFailed, dataset.Name);
                        }
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.SpatialAnalystThinRasterMenu);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SpatialAnalystThinRasterMenu);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Written after finally, so the cursor is restored first; after an exception the
            // generic failure text is what gets written.
            Application.ActiveApplication.Output.Output(message);
        }

        /// <summary>
        /// 进度条用户干预
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ConversionAnalyst_Stepped(object sender, SteppedEventArgs e)
        {
            // Forwards each progress step to the progress form, and asks the analyst to stop by
            // setting e.Cancel when the form is gone or its cancel was pressed.
            try
            {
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
        /// Cancel按钮被按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {

        }

        #endregion Events
        #region Methods

        /// <summary>
        /// 执行细化算子
        /// </summary>
        /// <returns></returns>
        private Dataset DoConvert()
        {
            // All inputs are read from the controls and cached fields up front. The checks below
            // repeat what SetOKButtonEnabled tests, and if any of them fails the method returns
            // null without calling the analyst.
            Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.SpatialAnalystThinRasterMenu);
            Dataset datasetResult = null;
            Dataset datasetSource = this.m_comboBoxSourceDataset.SelectedDataset;
            // Value is a double, and the cast drops any fraction toward zero, so -9999.7 becomes
            // -9999.
            int noValue = (int)this.m_textBoxNoValue.Value;
            double tolerance = this.m_tolerance;
            Datasource datasource = this.m_comboBoxResultDatasource.SelectedDatasource;
            string datasetName = this.m_resultDatasetName;
            // AnalystSetting belongs to the ConversionAnalyst class rather than to this call, so
            // the caller's setting is saved here and put back in finally.
            GridAnalystSetting analystSetting = ConversionAnalyst.AnalystSetting;
            try
            {
                //源数据不能为空，栅格数据集或者单通道的影像
                if (datasetSource != null)
                {
                    if (datasetSource.Type == DatasetType.Grid || datasetSource.Type == DatasetType.Image)
                    {
                        //目标数据源不能为空
                        //名称必须不为空且不重复
                        if (datasource != null && datasource.Datasets.IsAvailableDatasetName(datasetName))
                        {
                            // The progress setting and the Stepped subscription are installed only
                            // for this call, and both are undone in finally.
                            ConversionAnalyst.AnalystSetting = new GridAnalystSetting { IsShowProgress = true };
                            ConversionAnalyst.Stepped += new SteppedEventHandler(ConversionAnalyst_Stepped);
                            //这些工作是算子来做了：检查栅格类型，创建结果数据集，增加备注
                            datasetResult = ConversionAnalyst.ThinRaster(datasetSource, noValue, tolerance, datasource, datasetName);

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Exceptions are logged with the function ID, and datasetResult stays null, so the
                // caller sees a failure.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SpatialAnalystThinRasterMenu);

            }
            finally
            {
                ConversionAnalyst.AnalystSetting = analystSetting;
                // Removing a new delegate works because delegates compare equal by target and
                // method, so this detaches the handler added above; when the checks stopped before
                // subscribing, removing an absent handler does nothing.
                ConversionAnalyst.Stepped -= new SteppedEventHandler(ConversionAnalyst_Stepped);
            }
            return datasetResult;
        }

        /// <summary>
        /// 初始化显示文本
        /// </summary>
        private void InitializeResource()
        {
            // Captions set in the designer are overwritten here by resource strings.
            this.m_buttonPickSpecifiedValue.Image = SpatialAnalystResources.Image_QueryValueByMouse;

            this.Text = SpatialAnalystResources.String_Form_ThinRaster;
            this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
            this.m_groupBoxSettings.Text = Resources.String_GroupBox_ParamSetting;
            this.m_groupBoxResultData.Text = Resources.String_GroupBox_ResultData;
            this.m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelSourceDataset.Text = Resources.String_Label_Dataset;
            this.m_labelIgnoreBackColor.Text = Resources.String_Label_NoValue;
            this.m_labelTolerance.Text = SpatialAnalystResources.String_Label_Tolerance;
            this.m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
            this.m_labelResultDataset.Text = Resources.String_Label_Dataset;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;

            //不透明度控件隐藏，自动取空值
            this.m_colorButtonIgnoreBackColor.Visible = false;
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        private void SetDefaultValue()
        {
            // Default result name, replaced by GetAvailableDatasetName with a free name when the
            // result datasource already holds it.
            string datasetName = "ThinRaster";
            //初始化数据集列表
            this.InitializeSourceDatasetComboBox();
            // Prefers the application's first active dataset when it is a grid or image; otherwise
            // the first entry chosen by InitializeSourceDatasetComboBox stays selected.
            if (null != Application.ActiveDatasets && Application.ActiveDatasets.Length > 0)
            {
                //默认为活动数据集
                //要求数据集类型限定
                if (Application.ActiveDatasets[0].Type == DatasetType.Grid || Application.ActiveDatasets[0].Type == DatasetType.Image)
                {
                    this.m_comboBoxSourceDataset.SelectedDataset = Application.ActiveDatasets[0];
                }
            }
            // Handlers are not registered yet, so the raster cache and the no-value must be set
            // here directly.
            m_datasetRaster = this.m_comboBoxSourceDataset.SelectedDataset;
            this.SetNoValueControlStatus(this.m_comboBoxSourceDataset.SelectedDataset);

            //结果数据集
            this.m_textBoxResultDataset.Datasoruce = this.m_comboBoxResultDatasource.SelectedDatasource;
            if (this.m_comboBoxResultDatasource.SelectedDatasource != null)
            {
                this.m_textBoxResultDataset.Text = this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(datasetName);
            }
            else
            {
                this.m_textBoxResultDataset.Text = datasetName;
            }
            // Seeds the committed name that the Validated handler reverts to.
            m_resultDatasetName = this.m_textBoxResultDataset.Text;

            this.SetOKButtonEnabled();
        }

        /// <summary>
        /// 初始化SourceDataset的列表
        /// </summary>
        private void InitializeSourceDatasetComboBox()
        {
            // With no source datasource selected nothing changes, and the old list remains.
            if (this.m_comboBoxSourceDatasource.SelectedDatasource != null)
            {
                this.m_comboBoxSourceDataset.Items.Clear();
                foreach (Dataset dataset in this.m_comboBoxSourceDatasource.SelectedDatasource.Datasets)
                {
                    //只列出类型是栅格和单通道影像的数据集
                    if (dataset.Type == DatasetType.Grid || (dataset.Type == DatasetType.Image && (dataset as DatasetImage).BandCount == 1))
                    {
                        this.m_comboBoxSourceDataset.Add(dataset);
                    }
                }

                if (this.m_comboBoxSourceDataset.Items.Count > 0)
                {
                    // Selecting index 0 raises SelectedIndexChanged once handlers are hooked; an
                    // empty list leaves no selection, which keeps OK disabled.
                    this.m_comboBoxSourceDataset.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 0-255 gray color equal to 0-255 bgr color
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetColorTolerance(int value)
        {
            // Maps a gray level to the OLE (BGR) integer of the matching gray color, and returns 0
            // outside 0..255. For example, 128 gives 128 + 128*256 + 128*65536 = 8421504.
            int result = 0;
            try
            {
                if (value >= 0 && value <= 255)
                {
                    Color color = Color.FromArgb(value, value, value);
                    result = System.Drawing.ColorTranslator.ToOle(color);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// 设置NoValue的状态
        /// </summary>
        /// <param name="dataset"></param>
        private void SetNoValueControlStatus(Dataset dataset)
        {
            // A null dataset leaves the current no-value untouched. Grids supply their own
            // NoValue, while images get the largest value of band 0's pixel format: UBit4 gives 15
            // (2^4 − 1), Bit8 gives 127, Bit16 gives 32767 and RGB gives 16777215 (2^24 − 1).
            // Formats not listed keep the previous value.
            if (dataset != null)
            {
                if (dataset.Type == DatasetType.Grid)
                {
                    this.m_textBoxNoValue.Value = (dataset as DatasetGrid).NoValue;
                }
                else if (dataset.Type == DatasetType.Image)
                {
                    switch (((dataset as DatasetImage).GetPixelFormat(0)))
                    {
                        case PixelFormat.UBit1:
                            this.m_textBoxNoValue.Value = 1;
                            break;
                        case PixelFormat.UBit4:
                            this.m_textBoxNoValue.Value = 15;
                            break;
                        case PixelFormat.UBit8:
                            this.m_textBoxNoValue.Value = 255;
                            break;
                        case PixelFormat.Bit8:
                            this.m_textBoxNoValue.Value = 127;
                            break;
                        case PixelFormat.Bit16:
                            this.m_textBoxNoValue.Value = 32767;
                            break;
                        case PixelFormat.UBit16:
                            this.m_textBoxNoValue.Value = 65535;
                            break;
                        case PixelFormat.RGB:
                            this.m_textBoxNoValue.Value = 16777215;
                            break;
                        case PixelFormat.RGBA:
                            this.m_textBoxNoValue.Value = uint.MaxValue;
                            break;
                        case PixelFormat.Bit32:
                            this.m_textBoxNoValue.Value = int.MaxValue;
                            break;
                        case PixelFormat.UBit32:
                            this.m_textBoxNoValue.Value = uint.MaxValue;
                            break;
                        case PixelFormat.Single:
                            this.m_textBoxNoValue.Value = float.MaxValue;
                            break;
                        case PixelFormat.Double:
                            this.m_textBoxNoValue.Value = double.MaxValue;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 设置OK按钮的Enabled属性
        /// </summary>
        private void SetOKButtonEnabled()
        {
            // OK needs a source dataset, a name the box does not flag, a result datasource in
            // which the trimmed name is available, and a tolerance with no error; failing any one
            // of these disables it.
            bool isOkEnabled = false;

            string datasetResult = this.m_textBoxResultDataset.Text.Trim();
            if (this.m_comboBoxSourceDataset.SelectedDataset != null &&
                !this.m_textBoxResultDataset.IsError &&
                this.m_comboBoxResultDatasource != null &&
                this.m_comboBoxResultDatasource.SelectedDatasource != null &&
                this.m_comboBoxResultDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(datasetResult) &&
                 this.m_textBoxTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.None)
            {
                isOkEnabled = true;
            }

            this.m_buttonOK.Enabled = isOkEnabled;
        }

        /// <summary>
        /// 拾取按钮点击，敞开地图，进入拾取状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonPickSpecifiedValue_Click(object sender, EventArgs e)
        {
            // Enters pick mode on the active map form. It saves the track mode and action so
            // CloseGridInfo can restore them, switches to tracking with pan, and hooks the mouse
            // and key handlers once, guarded by m_isFormMapEventRegist. It then hides this dialog
            // and shows a tip control that MapControl_MouseMove fills.
            try
            {
                // Subscribing to the map form's closing means that closing it ends pick mode and
                // brings the dialog back.
                Form formActive = Application.ActiveForm as Form;
                //监视提取Form关闭，关闭提取分析
                formActive.FormClosed += new FormClosedEventHandler(form_FormClosed);

                IFormMap formmap = Application.ActiveForm as IFormMap;
                if (formmap != null)
                {
                    this.m_preFormMapTrackMode = formmap.MapControl.TrackMode;
                    this.m_preFormMapAction = formmap.MapControl.Action;
                    formmap.MapControl.TrackMode = TrackMode.Track;
                    formmap.MapControl.Action = SuperMap.UI.Action.Pan;
                    if (!this.m_isFormMapEventRegist)
                    {
                        formmap.MapControl.MouseClick += new MouseEventHandler(this.MapControl_MouseClick);
                        formmap.MapControl.MouseMove += new MouseEventHandler(MapControl_MouseMove);
                        formmap.MapControl.KeyDown += new KeyEventHandler(MapControl_KeyDown);
                        this.m_isFormMapEventRegist = true;
                    }
                    // Hide rather than Close keeps the form and its field values alive for the
                    // later ShowDialog.
                    this.Hide();
                    this.m_userTips = new UserTipsControl(formmap.MapControl);
                    this.m_userTips.Text = SpatialAnalystResources.String_SurfaceAnalyst_MouseTip_ExtractByPoint;
                    this.m_userTips.Show();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 点击FformMapform的关闭按钮退出，关闭分析结果显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs when the map form closes during pick mode: it restores state, disables picking
            // because the map is gone, and reopens the dialog modally over the main form.
            try
            {
                this.CloseGridInfo();
                this.m_buttonPickSpecifiedValue.Enabled = false;
                this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 关闭用户提示控件以及取消禁止其他操作
        /// </summary>
        public void CloseGridInfo()
        {
            // Undoes what the pick button set up. It detaches FormClosed from the active form,
            // closes and disposes the tip control, restores the saved track mode and action, and
            // unhooks the map handlers. Clearing m_isFormMapEventRegist lets the next pick hook
            // them again.
            try
            {
                Form formActive = Application.ActiveForm as Form;
                if (formActive != null)
                {
                    formActive.FormClosed -= new FormClosedEventHandler(form_FormClosed);
                }
                UserTipsControl userTips = this.m_userTips;
                IFormMap formmap = Application.ActiveForm as IFormMap;
                if (formmap != null)
                {
                    if (userTips != null)
                    {
                        userTips.Close();
                        userTips.Dispose();
                        userTips = null;
                    }

                    formmap.MapControl.TrackMode = this.m_preFormMapTrackMode;
                    formmap.MapControl.Action = this.m_preFormMapAction;
                    // Detaching a handler that is not attached has no effect, so these lines do
                    // nothing when the handlers were never hooked.
                    formmap.MapControl.MouseClick -= new MouseEventHandler(this.MapControl_MouseClick);
                    formmap.MapControl.MouseMove -= new MouseEventHandler(MapControl_MouseMove);
                    formmap.MapControl.KeyDown -= new KeyEventHandler(MapControl_KeyDown);
                }
                this.m_isFormMapEventRegist = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 在地图上查询touch点属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MapControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click accepts the last value read by MapControl_MouseMove, but only while the
            // cursor was over the raster; elsewhere a message is written and pick mode continues.
            // A right click leaves pick mode without changing the no-value.
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (this.m_isPickSpecifiedValueAvailable)
                    {
                        this.m_textBoxNoValue.Value = m_pickSpecifiedValue;
                        this.CloseGridInfo();
                        // Reopens this dialog modally now that the map has been restored.
                        this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                    }
                    else
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_PickSpecifiedValueUnavailable);
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    this.CloseGridInfo();
                    this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapControl_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape leaves pick mode the same way a right click does.
                if (e.KeyCode == Keys.Escape)
                {
                    this.CloseGridInfo();
                    this.ShowDialog(Application.ActiveApplication.MainForm as FormBase);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 动态显示栅格值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Converts the cursor pixel to map coordinates. Inside the raster's bounds it reads
            // the cell value into m_pickSpecifiedValue and marks it available; outside them it
            // marks it unavailable, so a left click is refused.
            try
            {
                IFormMap formmap = Application.ActiveForm as IFormMap;
                Point2D location = formmap.MapControl.Map.PixelToMap(e.Location);
                StringBuilder builder = new StringBuilder();
                if (m_datasetRaster != null && m_datasetRaster.Bounds.Contains(location))
                {
                    Point gridPoint = Point.Empty;
                    Color color = Color.Empty;

                    if (this.m_datasetRaster is DatasetGrid)
                    {
                        DatasetGrid grid = this.m_datasetRaster as DatasetGrid;
                        gridPoint = grid.XYToGrid(location);
                        // Grid values are truncated to int, so 12.8 becomes 12.
                        this.m_pickSpecifiedValue = (int)grid.GetValue(gridPoint.X, gridPoint.Y);
                    }
                    else if (this.m_datasetRaster is DatasetImage)
                    {
                        DatasetImage image = this.m_datasetRaster as DatasetImage;
                        gridPoint = image.XYToImage(location);
                        // The band 0 value is treated as packed ARGB and turned into an OLE BGR
                        // integer, which swaps red and blue and drops alpha: 16711680 (red 255)
                        // becomes 255.
                        this.m_pickSpecifiedValue = (int)image.GetValue(gridPoint.X, gridPoint.Y, 0);
                        color = Color.FromArgb(this.m_pickSpecifiedValue);
                        this.m_pickSpecifiedValue = System.Drawing.ColorTranslator.ToOle(color);
                    }
                    m_isPickSpecifiedValueAvailable = true;
                    builder.AppendFormat(SpatialAnalystResources.String_QueryGridValue_GridValue, this.m_pickSpecifiedValue.ToString() + "\n");
                }
                else
                {
                    m_isPickSpecifiedValueAvailable = false;
                }

                //在界面上动态显示提示信息
                builder.AppendFormat(SpatialAnalystResources.String_RasterToVector_MouseTip + "\n");
                this.m_userTips.Text = builder.ToString();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        #endregion Methods

        #region 字段

        /// <summary>
        /// Whether the source dataset is a layer in the active map; this gates the pick button.
        /// </summary>
        private bool m_isRasterLayerOpened;
        /// <summary>
        /// Map state saved by the pick button and restored by CloseGridInfo.
        /// </summary>
        private SuperMap.UI.TrackMode m_preFormMapTrackMode;
        private SuperMap.UI.Action m_preFormMapAction;
        private bool m_isFormMapEventRegist = false;     // FormMap 是否已经注册过事件处理，默认未注册
        private UserTipsControl m_userTips = null;
        /// <summary>
        /// Raster probed in pick mode, kept equal to the source combo selection.
        /// </summary>
        private Dataset m_datasetRaster = null;
        /// <summary>
        /// True only while the last mouse move was inside the raster, so a click always uses a
        /// current value.
        /// </summary>
        private bool m_isPickSpecifiedValueAvailable = false;
        /// <summary>
        /// Value under the cursor, overwritten on each mouse move inside the raster.
        /// </summary>
        private int m_pickSpecifiedValue = -999999; //当前鼠标所选择栅格的值
        /// <summary>
        /// Set on each OK click and read by ConversionAnalyst_Stepped.
        /// </summary>
        private FormProgressAsyn<Dataset> m_progressForm = null;
        Color m_backColor = Color.White;
        /// <summary>
        /// Last tolerance accepted by validation; this is the value DoConvert passes on.
        /// </summary>
        private double m_tolerance = 0.0;
        /// <summary>
        /// Last accepted, trimmed result name; DoConvert uses this rather than the text box.
        /// </summary>
        private string m_resultDatasetName = string.Empty;
        #endregion 字段

    }
}
