/*
 * Dialog that imports one S-57 chart file into a chosen connected, writable datasource. Load lists
 * the candidate datasources and preselects the first active one. Editing the path enables Append
 * only for an existing file. The Append click builds an S-57 import setting and runs
 * DataImportChart on the UI thread while a progress form runs modally on a second thread, fed by
 * the Stepped event. The two threads share m_formProgress and m_progressClosing, so the progress
 * form is closed by BeginInvoke or closes itself when shown. Afterwards the elapsed time and
 * result counts are written to output, and the dialog closes with OK only when a result came back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Chart.Conversion;

namespace SuperMap.Desktop
{
    internal partial class _FormAppendChartData : UIForm
    {
        public _FormAppendChartData()
        {
            InitializeComponent();
            this.Load += new EventHandler(_FormAppendChartData_Load);
            // The file picker filter comes from a resource string.
            this.m_textBoxSelectSrcFile.Filter = ChartModuleResources.String_S57Filter;
            this.m_textBoxSelectSrcFile.TextChanged += new EventHandler(m_textBoxSelectSrcFile_TextChanged);
            this.m_buttonAppend.Click += new EventHandler(m_buttonAppend_Click);
            this.m_buttonClose.Click += new EventHandler(m_buttonClose_Click);
            // 设置控件可本地化资源
            this.Text = ChartModuleResources.String_ChartData_Append;
            this.m_labelDesDatasource.Text = Desktop.Properties.Resources.String_Label_TargetDatasource;
            this.m_labelSrcChartData.Text = ChartModuleResources.String_Label_ChartData;
            this.m_buttonAppend.Text = ChartModuleResources.String_Append;
            this.m_buttonClose.Text = Desktop.Properties.Resources.String_Button_Close;
        }

        private void m_textBoxSelectSrcFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Append is enabled only when the typed path names an existing file. An exception
                // leaves the button as it was.
                this.m_buttonAppend.Enabled = File.Exists(this.m_textBoxSelectSrcFile.Text);
            }
            catch
            {
            }
        }

        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_buttonAppend_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ImportResultChart result = null;
            // Timing starts before any work, so the reported duration also covers failed or
            // rejected attempts.
            DateTime startTime = DateTime.Now;
            try
            {
                string strfileName = this.m_textBoxSelectSrcFile.Text;
                if (File.Exists(strfileName))
                {
                    // The setting is created through its parameterless constructor by reflection
                    // and then used through the base ImportSettingChart type.
                    Type type = typeof(ImportSettingChartS57);
                    ConstructorInfo ctorInsSetting = type.GetConstructor(Type.EmptyTypes);
                    ImportSettingChart importSetting = ctorInsSetting.Invoke(null) as ImportSettingChart;
                    importSetting.SourceFilePath = strfileName;
                    importSetting.TargetDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                    DataImportChart dataImport = new DataImportChart();
                    dataImport.ImportSettingCharts.Add(importSetting);
                    // The progress thread starts before Run. Because Run blocks the UI thread, the
                    // progress form needs its own thread to stay responsive.
                    StartProcessThread();
                    dataImport.Stepped += new ImportChartSteppedEventHandler(dataImport_Stepped);
                    try
                    {
                        // An import exception leaves result null, so the dialog stays open; its
                        // message and the elapsed time are reported.
                        result = dataImport.Run();
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                    }

                    // The handler is removed once Run returns or throws, so no further steps touch
                    // this form.
                    dataImport.Stepped -= new ImportChartSteppedEventHandler(dataImport_Stepped);
                }
                else
                {
                    // Rechecked because the file can disappear between the text edit and the
                    // click.
                    MessageBox.Show(ChartModuleResources.String_SrcChartDataUnexist, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch
            {
            }
            // Runs on every path, including a missing file or a swallowed exception, so any
            // progress form is closed and the outcome is always reported.
            CloseProgressBar();
            DateTime endTime = DateTime.Now;
            TimeSpan timeSpan = endTime - startTime;
            OutputResultMessage(result, timeSpan);
            this.Cursor = Cursors.Default;
            // A null result means failure, so the dialog stays open and the user can retry.
            if (result != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 输出结果
        /// </summary>
        private void OutputResultMessage(ImportResultChart result, TimeSpan timeSpan)
        {
            try
            {
                string time = _Toolkit.FormatTimeSpan(timeSpan);
                // Two format steps are applied: the formatted elapsed time goes into the
                // end-of-conversion text, which is then wrapped in the operation-over text.
                time = string.Format(ChartModuleResources.String_EndConversionMessage, time);
                string message = string.Format(ChartModuleResources.String_OperateOver, time);
                Application.ActiveApplication.Output.Output(message, InfoType.Information);

                if (result != null)
                {
                    // The succeeded and failed setting counts are reported only when Run returned
                    // a result.
                    message = string.Format(ChartModuleResources.String_ConversionMsg, result.SucceedSettings.Length, result.FailedSettings.Length);
                    Application.ActiveApplication.Output.Output(message, InfoType.Information);
                }
            }
            catch
            {
            }
        }

        #region 采用多线程处理进度
        private void StartProcessThread()
        {
            try
            {
                // Resets the flag left true by the previous CloseProgressBar before a new form is
                // created.
                this.m_progressClosing = false;
                this.m_formProgress = new _FormProgressBar();
                this.m_formProgress.Shown += new EventHandler(m_formProgress_Shown);
                this.m_formProgress.Title = "追加进度";
                this.m_formProgress.ProgressMessage = String.Empty;
                this.m_formProgress.ProgressTitle = String.Empty;
                this.m_formProgress.CancelButtonVisiable = true;
                this.m_formProgress.PauseButtonVisiable = false;
                // NewProcessing shows the form modally on this thread, so its handle and message
                // loop belong to this thread rather than the UI thread.
                Thread thread = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(this.NewProcessing));
                thread.Start();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Written by the UI thread when the import ends and read on the progress thread. It is
        /// volatile so the latest value is seen.
        /// </summary>
        private volatile bool m_progressClosing;

        private void m_formProgress_Shown(object sender, EventArgs e)
        {
            // Handles the race in which the import ends before the form's handle exists.
            // CloseProgressBar cannot BeginInvoke then, so the form closes itself as soon as it is
            // shown.
            if (this.m_progressClosing)
            {
                (sender as Form).Close();
            }
        }

        private void NewProcessing()
        {
            try
            {
                // The field may already be null if the import finished first, in which case
                // nothing is shown.
                if (this.m_formProgress != null)
                {
                    this.m_formProgress.TopMost = true;
                    this.m_formProgress.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 进度条自由操作结束线程
        /// </summary>
        private void CloseProgressBar()
        {
            try
            {
                if (this.m_formProgress != null)
                {
                    // The form is kept in a local and the field is cleared first, so later code
                    // sees no form.
                    _FormProgressBar form = this.m_formProgress;
                    this.m_progressClosing = true;
                    this.m_formProgress = null;
                    if (form.IsHandleCreated)
                    {
                        // Close is posted to the thread that owns the handle. Without a handle,
                        // the Shown check closes the form instead.
                        form.BeginInvoke(new MethodInvoker(form.Close));
                    }
                }
            }
            catch
            {
            }
        }

        private void dataImport_Stepped(object sender, ImportChartSteppedEventArgs e)
        {
            try
            {
                // Raised from inside dataImport.Run. Exceptions are swallowed, for example when
                // m_formProgress is already null.
                m_formProgress.ProgressTitle = e.Title;
                m_formProgress.Value = e.SubPercent;
                // The current task is cast to the S-57 setting only so its file name can be shown.
                string strFileName = Path.GetFileName(((ImportSettingChart)(e.CurrentTask as ImportSettingChartS57)).SourceFilePath);
                m_formProgress.ProgressMessage = "正在导入“" + strFileName + "”...";
                // Re-evaluated on every step, so pressing Cancel on the progress form stops the
                // import at its next step.
                if (m_formProgress.ProgressFormAction == ProgressFormAction.Cancel)
                {
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
            catch
            {
            }
        }
        #endregion

        private void _FormAppendChartData_Load(object sender, EventArgs e)
        {
            try
            {
                // Defaults to the first listed datasource when the active datasource is not a
                // candidate.
                int activeIndex = 0;
                m_comboBoxDesDatasource.Items.Clear();
                int i;
                foreach (Datasource curDatasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    // Uses the same connected and writable test as the append action's Enable.
                    if (curDatasource != null && curDatasource.IsConnected && !curDatasource.IsReadOnly)
                    {
                        i = m_comboBoxDesDatasource.Add(curDatasource);
                        // Identity comparison with the first active datasource. The length check
                        // guards against having no active datasource.
                        if (Application.ActiveDatasources.Length > 0 && ReferenceEquals(curDatasource, Application.ActiveDatasources[0]))
                        {
                            activeIndex = i;
                        }
                    }
                }

                // With no candidates, nothing is selected.
                if (m_comboBoxDesDatasource.Items.Count > 0)
                {
                    m_comboBoxDesDatasource.SelectedIndex = activeIndex;
                }
            }
            catch
            {
            }
        }
    }
}
