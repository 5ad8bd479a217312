/*
 * Two-page wizard dialog that gathers interpolation settings and builds a raster dataset from a
 * point dataset. The first page is an InterpolationBaseControl built for the algorithm type given
 * to the constructor. Next swaps it for a sub-control specific to the algorithm, and the Enabled
 * state of the Back button is the flag recording which page is showing. Both pages raise
 * ParameterValidStateChanged, which re-evaluates the OK button. On the second page OK runs
 * DoAnalyse through a progress form, and Interpolator_Stepped links the library's progress events
 * to that form so that cancelling there stops the run.
 */
using System;
using System.Collections.Generic;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 插值分析对话框
    /// </summary>
    class _FormInterpolationAnalyst : SuperMap.Desktop.UI.UIForm
    {

        /// <summary>
        /// Designer container; it is disposed with the form only when disposing is true and it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonBack = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_buttonBack
            // 
            this.m_buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBack.Enabled = false;
            this.m_buttonBack.Location = new System.Drawing.Point(300,289);
            this.m_buttonBack.Name = "m_buttonBack";
            this.m_buttonBack.Size = new System.Drawing.Size(75,23);
            this.m_buttonBack.TabIndex = 2;
            this.m_buttonBack.Text = "Prev";
            this.m_buttonBack.UseVisualStyleBackColor = true;
            this.m_buttonBack.Click += new System.EventHandler(this.m_buttonBack_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(381,289);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75,23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "Next";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(462,289);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75,23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormInterpolationAnalyst
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F,12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(549,320);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormInterpolationAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GridInterpolationAnalyst";
            this.ResumeLayout(false);
        }


        #endregion

        #region 私有成员变量

        /// <summary>
        /// First wizard page. It is the source of the Parameter, point dataset, Z field, scale,
        /// pixel format and output settings that the second page and DoAnalyse read.
        /// </summary>
        private InterpolationBaseControl m_interpolationBaseControl;
        /// <summary>
        /// Second-page controls are created lazily the first time their algorithm is reached and
        /// are reused on later visits; the Kriging control serves all three kriging variants.
        /// </summary>
        private InterpolationIDWControl m_interpolationIDWControl;
        private InterpolationKrigingControl m_interpolationKrigingControl;
        private InterpolationRBFControl m_interpolationRBFControl;
        /// <summary>
        /// Sub-control currently placed on the second page; it is null until Next is first pressed,
        /// and CheckButtonOKEnabled reads its validity.
        /// </summary>
        private InterpolationSubControl m_currentInterpolationSubControl;

        private UIButton m_buttonBack;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        /// <summary>
        /// Progress form for the latest Finish. Interpolator_Stepped and DoAnalyse treat a null or
        /// cancelled form as a cancel request.
        /// </summary>
        private FormProgressAsyn<Dataset> m_progressForm;

        #endregion 
        public _FormInterpolationAnalyst(InterpolationAlgorithmType type)
        {
            InitializeComponent();
            //
            this.m_interpolationBaseControl = new InterpolationBaseControl(type);
            this.m_interpolationBaseControl.Location = new System.Drawing.Point(12,12);
            this.m_interpolationBaseControl.TabIndex = 0;
            this.Controls.Add(this.m_interpolationBaseControl);
            //
            this.m_interpolationBaseControl.ParameterValidStateChanged += new System.EventHandler(m_interpolationControl_ParameterValidStateChanged);
            // OK starts out mirroring only the base page's validity, because Back is disabled and
            // no sub-control exists yet.
            this.m_buttonOK.Enabled = this.m_interpolationBaseControl.ParameterValid;
            //
            this.m_currentInterpolationSubControl = null;
            // Localized texts replace the designer placeholder captions when the form loads; if
            // that fails, the designer texts stay.
            this.Load += new System.EventHandler(this._FormInterpolationAnalyst_Load);
        }
        private void _FormInterpolationAnalyst_Load(object sender,EventArgs e)
        {
            try
            {
                this.InitializeResources();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 检查是否可以执行
        /// </summary>
        void m_interpolationControl_ParameterValidStateChanged(object sender,System.EventArgs e)
        {
            // This handler is shared by the base page and every sub-control, so a validity change
            // on either page re-evaluates OK.
            this.CheckButtonOKEnabled();
        }
        /// <summary>
        /// 控件显示资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // This sets the generic title; the second page replaces it with the algorithm
                // name.
                this.Text = SpatialAnalystResources.String_InterpolationAnalyst_Title;

                this.m_buttonBack.Text = SpatialAnalystResources.String_Wizzard_Prev;
                this.m_buttonOK.Text = SpatialAnalystResources.String_Wizzard_Next;
                this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 检查是否可以执行
        /// </summary>
        private void CheckButtonOKEnabled()
        {
            // OK is enabled when the base page is valid and either the first page is showing (Back
            // disabled) or the current sub-control is valid. Example: on the second page with a
            // valid base page but an invalid RBF control, the test is true && (false || false),
            // which is false, so Finish stays disabled.
            this.m_buttonOK.Enabled = this.m_interpolationBaseControl.ParameterValid && (!this.m_buttonBack.Enabled || (this.m_currentInterpolationSubControl != null && this.m_currentInterpolationSubControl.ParameterValid));
        }
        /// <summary>
        /// Returns to the first page. Clearing Back.Enabled is what marks the first page as active
        /// for CheckButtonOKEnabled and m_buttonOK_Click, so it is set before OK is recomputed.
        /// </summary>
        private void m_buttonBack_Click(object sender,EventArgs e)
        {
            try
            {
                // 设置 - 按钮可用性
                this.m_buttonBack.Enabled = false;
                this.m_buttonOK.Text = SpatialAnalystResources.String_Wizzard_Next;
                // 设置 - 当前控件
                this.Controls.Remove(this.m_interpolationIDWControl);
                this.Controls.Remove(this.m_interpolationKrigingControl);
                this.Controls.Remove(this.m_interpolationRBFControl);
                this.Controls.Add(this.m_interpolationBaseControl);
                // 设置 - 窗口标题
                this.Text = SpatialAnalystResources.String_InterpolationAnalyst_Title;
                // 设置 - 确定按钮
                this.CheckButtonOKEnabled();
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1.StackTrace,InfoType.Exception);
            }
        }
        /// <summary>
        /// 插值分析
        /// </summary>
        private Dataset DoAnalyse()
        {
            // Called through m_progressForm.DoWork from the Finish step. It returns the output
            // dataset, or null on failure or cancel, and on success it sets DialogResult and
            // closes the dialog itself.
            Dataset result = null;
            GeoRegion clipLine = null;
            // If the algorithm type matches none of the switch cases, id keeps its default, and
            // that value is still passed to the usage-tracking and logging calls.
            FunctionID id = default(FunctionID);
            try
            {
                // 0、设置分析环境~
                Interpolator.AnalystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
                // Progress reporting is requested here so that Stepped events reach
                // Interpolator_Stepped, which drives the progress form and cancellation.
                Interpolator.AnalystSetting.IsShowProgress = true;
                // Stepped is an event on the Interpolator type rather than on an instance, so the
                // finally block removes this handler to keep each run from adding another
                // subscription.
                Interpolator.Stepped += Interpolator_Stepped;
                // 1、中间变量
                string msg = string.Empty;
                string algorithm = string.Empty;
                DatasetVector datasetVect = this.m_interpolationBaseControl.DatasetPoint;
                InterpolationParameter param = this.m_interpolationBaseControl.Parameter;
                // The algorithm type selects both the usage-tracking function id and the display
                // name used in the success and failure messages.
                switch (param.Type)
                {
                    case InterpolationAlgorithmType.IDW:
                        id = FunctionID.InterpolationWithIDWParameter;
                        algorithm = SpatialAnalystResources.String_InterpolationAnalyst_IDW;
                        break;
                    case InterpolationAlgorithmType.Kriging:
                        id = FunctionID.InterpolationWithKrigingParameter;
                        algorithm = SpatialAnalystResources.String_InterpolationAnalyst_Kriging;
                        break;
                    case InterpolationAlgorithmType.SimpleKriging:
                        id = FunctionID.InterpolationWithSimpleKrigingParameter;
                        algorithm = SpatialAnalystResources.String_InterpolationAnalyst_SimpleKriging;
                        break;
                    case InterpolationAlgorithmType.UniversalKriging:
                        id = FunctionID.InterpolationWithUniversalKrigingParameter;
                        algorithm = SpatialAnalystResources.String_InterpolationAnalyst_UniversalKriging;
                        break;
                    case InterpolationAlgorithmType.RBF:
                        id = FunctionID.InterpolationWithRBFParameter;
                        algorithm = SpatialAnalystResources.String_InterpolationAnalyst_RBF;
                        break;
                }
                // The function start is recorded once id is known; every exit path below reports
                // success, failure or an exception against the same id.
                Application.ActiveApplication.UserInfoManage.FunctionStart(id);
                //
                string outputDatasetName = this.m_interpolationBaseControl.OutputDatasource.Datasets.GetAvailableDatasetName(this.m_interpolationBaseControl.OutputDatasetName);
                // 判断插值分析是否裁剪, 
                clipLine = _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion;
                // 2、插值分析
                // 计算之前的时间
                DateTime fromTime = DateTime.Now;
                Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_InterpolationAnalyst_Start);
                // With a clip region, the raster is first interpolated into a temporary in-memory
                // UDB datasource, named as the output name plus "temp". It is then clipped into
                // the real output datasource under the final name, so only the clipped grid is
                // written there.
                if (clipLine != null)
                {
                    // The temporary workspace, and with it the in-memory datasource, is disposed
                    // in finally whether interpolation and clipping succeed, return null or throw.
                    Workspace wksRam = new Workspace();
                    try
                    {
                        DatasourceConnectionInfo dscInfo = new DatasourceConnectionInfo();
                        dscInfo.Server = ":memory:";
                        dscInfo.EngineType = EngineType.UDB;
                        Datasource dsRam = wksRam.Datasources.Create(dscInfo);
                        result = Interpolator.Interpolate(param, datasetVect, this.m_interpolationBaseControl.ZValueFieldName, this.m_interpolationBaseControl.ZValueScale, dsRam, outputDatasetName + "temp", this.m_interpolationBaseControl.PixelFormat);
                        if (result != null)
                        {
                            result = RasterClip.Clip(result, _PluginSpatialAnalyst.FormGridAnalystSetting.ClipRegion, true, true, m_interpolationBaseControl.OutputDatasource, outputDatasetName);
                            // Extreme values are recalculated on the clipped grid once it exists
                            // in the output datasource.
                            if (result != null)
                            {
                                (result as DatasetGrid).CalculateExtremum();
                            }
                        }
                    }
                    finally
                    {
                        wksRam.Dispose();
                    }
                }
                else
                {
                    // Without a clip region, interpolation writes straight to the chosen output
                    // datasource under the available name.
                    result = Interpolator.Interpolate(param, datasetVect, this.m_interpolationBaseControl.ZValueFieldName, this.m_interpolationBaseControl.ZValueScale, this.m_interpolationBaseControl.OutputDatasource, outputDatasetName, this.m_interpolationBaseControl.PixelFormat);
                }
                //
                if (result != null)
                {
                    //插值分析的时间跨度
                    string timeSpan = _Toolkit.FormatTimeSpan(DateTime.Now - fromTime);

                    // The success message combines the source datasource alias, the point dataset
                    // name, the algorithm display name and the elapsed time formatted by _Toolkit.
                    msg = string.Format(SpatialAnalystResources.String_InterpolationAnalyst_Info_Successed, datasetVect.Datasource.Alias, this.m_interpolationBaseControl.DatasetPoint.Name, algorithm, timeSpan);
                    Application.ActiveApplication.Output.Output(msg);
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(id);
                    //
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // A null result counts as a cancel when the progress form is missing or was
                    // cancelled; only otherwise is it reported as a failure, and only that case is
                    // passed to FunctionFailed.
                    if (m_progressForm == null || m_progressForm.IsCancel)
                    {
                        Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
                    }
                    else
                    {
                        msg = string.Format(SpatialAnalystResources.String_InterpolationAnalyst_Info_Failed,datasetVect.Datasource.Alias,this.m_interpolationBaseControl.DatasetPoint.Name, algorithm);
                        Application.ActiveApplication.Output.Output(msg);
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(id);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with the function id, so they are attributed to the
                // algorithm chosen above, or to the default id if the switch was not reached.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, id);
            }
            finally
            {
                // 取消 - 进度条事件监听
                Interpolator.Stepped -= Interpolator_Stepped;
            }

            return result;
        }
        /// <summary>
        /// 点击确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonOK_Click(object sender,EventArgs e)
        {
            // 更改鼠标状态 - 沙漏
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            FunctionID id = default(FunctionID);
            // Back being enabled means the second page is showing, so OK acts as Finish and runs
            // DoAnalyse under a new progress form. Otherwise OK acts as Next and switches to the
            // sub-control for the selected algorithm.
            try
            {
                // 插值分析 - 确定
                if (this.m_buttonBack.Enabled)
                {
                    // 更改鼠标状态 - 沙漏
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // 初始化进度条
                    m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<Dataset>(this.Text,true);
                    // 插值分析
                    Dataset resultDataset = m_progressForm.DoWork(DoAnalyse);
                    // 插值成功
                    if (resultDataset != null)
                    {
                        // 刷新 - 工作空间管理器
                        SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(resultDataset.Datasource);
                        // 设置对话框返回值
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                }
                // 插值分析 - 配置
                else
                {
                    // Setting Back.Enabled first switches the wizard into second-page mode; the
                    // CheckButtonOKEnabled call at the end of this branch depends on that.
                    this.m_buttonBack.Enabled = true;
                    this.m_buttonOK.Text = SpatialAnalystResources.String_Wizzard_Finish;
                    this.Controls.Remove(this.m_interpolationBaseControl);
                    string title = string.Empty;
                    // The algorithm type is read from the base page's Parameter as it stands when
                    // Next is pressed.
                    switch (this.m_interpolationBaseControl.Parameter.Type)
                    {
                        case InterpolationAlgorithmType.IDW:
                            // Each sub-control is subscribed to ParameterValidStateChanged only
                            // when it is created, so later visits reuse it without adding another
                            // handler.
                            if (this.m_interpolationIDWControl == null)
                            {
                                this.m_interpolationIDWControl = new InterpolationIDWControl();
                                this.m_interpolationIDWControl.Location = new System.Drawing.Point(12,12);
                                this.m_interpolationIDWControl.TabIndex = 0;
                                this.m_interpolationIDWControl.ParameterValidStateChanged += new System.EventHandler(m_interpolationControl_ParameterValidStateChanged);
                            }
                            this.m_currentInterpolationSubControl = this.m_interpolationIDWControl;
                            // The base page's parameter is cast with as, which yields null if its
                            // runtime type is not the IDW parameter type.
                            this.m_interpolationIDWControl.Parameter = this.m_interpolationBaseControl.Parameter as SuperMap.Analyst.SpatialAnalyst.InterpolationIDWParameter;
                            title = SpatialAnalystResources.String_InterpolationAnalyst_IDW;
                            break;
                        case InterpolationAlgorithmType.Kriging:
                        case InterpolationAlgorithmType.SimpleKriging:
                        case InterpolationAlgorithmType.UniversalKriging:
                            if (this.m_interpolationKrigingControl == null)
                            {
                                this.m_interpolationKrigingControl = new InterpolationKrigingControl();
                                this.m_interpolationKrigingControl.Location = new System.Drawing.Point(12,12);
                                this.m_interpolationKrigingControl.TabIndex = 0;
                                this.m_interpolationKrigingControl.ParameterValidStateChanged += new System.EventHandler(m_interpolationControl_ParameterValidStateChanged);
                            }
                            this.m_interpolationKrigingControl.Parameter = this.m_interpolationBaseControl.Parameter as SuperMap.Analyst.SpatialAnalyst.InterpolationKrigingParameter;
                            // Kriging defaults are derived from the point dataset and Z field
                            // chosen on the first page, and this call runs on every Next.
                            this.m_interpolationKrigingControl.InitializeDefaultValue(this.m_interpolationBaseControl.DatasetPoint, this.m_interpolationBaseControl.ZValueFieldName);
                            this.m_currentInterpolationSubControl = this.m_interpolationKrigingControl;
                            // A single Kriging control serves three algorithm types, so the title
                            // is chosen from the parameter type.
                            if (this.m_interpolationBaseControl.Parameter.Type == InterpolationAlgorithmType.Kriging)
                            {
                                title = SpatialAnalystResources.String_InterpolationAnalyst_Kriging;
                            }
                            else if (this.m_interpolationBaseControl.Parameter.Type == InterpolationAlgorithmType.SimpleKriging)
                            {
                                title = SpatialAnalystResources.String_InterpolationAnalyst_SimpleKriging;
                            }
                            else if (this.m_interpolationBaseControl.Parameter.Type == InterpolationAlgorithmType.UniversalKriging)
                            {
                                title = SpatialAnalystResources.String_InterpolationAnalyst_UniversalKriging;
                            }
                            break;
                        case InterpolationAlgorithmType.RBF:
                            if (this.m_interpolationRBFControl == null)
                            {
                                this.m_interpolationRBFControl = new InterpolationRBFControl();
                                this.m_interpolationRBFControl.Location = new System.Drawing.Point(12,12);
                                this.m_interpolationRBFControl.TabIndex = 0;
                                this.m_interpolationRBFControl.ParameterValidStateChanged += new System.EventHandler (m_interpolationControl_ParameterValidStateChanged);
                            }
                            this.m_interpolationRBFControl.Parameter = this.m_interpolationBaseControl.Parameter as SuperMap.Analyst.SpatialAnalyst.InterpolationRBFParameter;
                            this.m_currentInterpolationSubControl = this.m_interpolationRBFControl;
                            title = SpatialAnalystResources.String_InterpolationAnalyst_RBF;
                            break;
                    }
                    // The chosen sub-control takes the same position (12,12) as the base page, so
                    // both pages occupy the same spot in the dialog.
                    this.Controls.Add(this.m_currentInterpolationSubControl);
                    this.Text = title;
                    this.CheckButtonOKEnabled();
                }
            }
            catch (Exception e1)
            {
                Application.ActiveApplication.Output.Output(e1, InfoType.Exception, id);
            }
            finally
            {
                // The cursor is reset in finally, so neither a failed run nor an exception during
                // the page switch leaves the wait cursor showing.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// 进度信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Interpolator_Stepped(object sender, SteppedEventArgs e)
        {
            // The handler forwards the message, percent and remaining time to the progress form
            // under the dialog title. It then sets e.Cancel when there is no progress form or the
            // user cancelled it, which is how cancelling the progress form stops the
            // interpolation.
            try
            {
                // 进度条是否显示~
                if (m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
                }
                // 取消分析~
                if ((m_progressForm == null)
                    || (m_progressForm.IsCancel))
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace,InfoType.Exception);
            }
        }
        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender,EventArgs e)
        {
            // This button is also the form's CancelButton, so pressing Escape closes the dialog
            // the same way with DialogResult.Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
