/*
 * Dialog that imports one S-57 chart file into a writable datasource. The constructor and the Load
 * handler fill the controls and keep Import disabled. Each text change re-checks the chosen file,
 * and only an existing file ending in .000 enables Import. The Import click builds one
 * ImportSettingChartS57 and runs DataImportChart on the UI thread. When the progress option is
 * checked, a progress form runs on its own thread, and m_progressLock and m_progressClosed
 * coordinate the closing of that form across the two threads. The dialog closes with OK only when
 * the single setting succeeds.
 */
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Chart.Conversion;
using SuperMap.Mapping;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop	
{
    /// <summary>
    /// 导入单个海图对话框
    /// </summary>
    public partial class _FormImportSingle : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Guards the hand-off of m_formProgress and m_progressClosed between the UI thread and the
        /// progress thread.
        /// </summary>
        private readonly object m_progressLock = new object();
        /// <summary>
        /// Set by CloseProgressBar. It lets the progress thread close a form whose close request
        /// arrived before the form's handle existed.
        /// </summary>
        private bool m_progressClosed;

        public _FormImportSingle()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(_FormImportSingle_Load);
            this.m_textBoxSelectSrcFile.Filter = ChartModuleResources.String_S57Filter;
            this.m_textBoxSelectSrcFile.TextChanged += new System.EventHandler(m_textBoxSelectSrcFile_TextChanged);
            // InitializeComponent does not create these providers, so they must exist here before
            // any text change runs EnabledImportButton.
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider();
            this.m_errorProviderInfoFile = new System.Windows.Forms.ErrorProvider();
            this.m_errorProviderObjectDIcFile = new System.Windows.Forms.ErrorProvider();
            this.m_checkBoxShowprogress.Checked = true;
            // The resource strings set here replace the texts the designer assigned.
            this.Text = SuperMap.Desktop.Properties.Resources.String_Button_Import;
            this.m_labelSrcChartData.Text = ChartModuleResources.String_Label_ChartData;
            this.m_groupBoxResult.Text = ChartModuleResources.String_ResultSetting;
            this.m_labelDesDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_Datasource;
            this.m_labelEncodeType.Text = ChartModuleResources.String_Label_EncodeType;
            this.m_checkBoxConvertToMercator.Text = ChartModuleResources.String_ProjectToMecro;
            this.m_checkBoxShowprogress.Text = ChartModuleResources.String_ShowProcess;
            this.m_buttonImport.Text = ChartModuleResources.String_ImportChartData;
            this.m_buttonClose.Text = SuperMap.Desktop.Properties.Resources.String_Button_Close;
        }

        /// <summary>
        /// 检查文件合法性，设置是否可以导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="errorProvider"></param>
        /// <param name="strInputFile"></param>
        /// <param name="strExtName"></param>
        private void EnabledImportButton(object sender, ErrorProvider errorProvider, string strInputFile, string strExtName)
        {
            try
            {
                Control control = sender as Control;
                string strExt = Path.GetExtension(strInputFile);
                // The extension check ignores case, so "cell.000" and "CELL.000" both pass against
                // ".000", while "cell.txt" or a path that does not exist gets the error icon.
                // File.Exists is tested first, so a null path never reaches ToLower.
                if ((!File.Exists(strInputFile)) || !(strExt.ToLower().Equals(strExtName.ToLower())))
                {
                    errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                    errorProvider.SetError(control, ChartModuleResources.String_File_UnKnow);
                }
                else
                {
                    errorProvider.Clear();
                }
                // Only the error that m_errorProvider holds for the file box decides the button
                // state, whichever provider was passed in.
                this.m_buttonImport.Enabled = (this.m_errorProvider.GetError(this.m_textBoxSelectSrcFile).Length == 0);
            }
            catch
            {
            }
        }

        private void m_textBoxSelectSrcFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.EnabledImportButton(sender, this.m_errorProvider, this.m_textBoxSelectSrcFile.Text, ".000");
            }
            catch
            {
            }
        }

        private void _FormImportSingle_Load(object sender, EventArgs e)
        {
            try
            {
                // 获取已经打开的数据源,并添加到下拉框控件中
                FillComboBoxDatasource();
                // 填充编码方式控件
                FillComboBoxEncodeType();
                // 创建导入设置对象
                ImportSettingChartS57 chartS57 = new ImportSettingChartS57();
                // The checkbox starts from the default of a fresh import setting rather than a
                // fixed value.
                this.m_checkBoxConvertToMercator.Checked = chartS57.ConvertToMercator;

                // Import stays disabled until a text change validates a file.
                this.m_buttonImport.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取已经打开的数据源,并添加到下拉框控件中
        /// </summary>
        private void FillComboBoxDatasource()
        {
            try
            {
                // i becomes the list index of the first active datasource, provided that
                // datasource was added to the list.
                int i = -1;
                Datasource datasource = null;
                if (Application.ActiveDatasources.Length > 0)
                {
                    datasource = Application.ActiveDatasources[0];
                }
                this.m_comboBoxDesDatasource.Items.Clear();
                foreach (Datasource dataSource in Application.ActiveApplication.Workspace.Datasources)
                {
                    // Disconnected and read-only datasources are left out. For example, with A
                    // read-only, B and C writable, and C active, the list is B, C and i becomes 1.
                    // If A is active instead, i stays -1 and B at index 0 is selected. An empty
                    // list leaves nothing selected.
                    if (dataSource != null && dataSource.IsConnected && !dataSource.IsReadOnly)
                    {
                        int intIndex = this.m_comboBoxDesDatasource.Add(dataSource);
                        if (i == -1 && ReferenceEquals(dataSource, datasource))
                        {
                            i = intIndex;
                        }
                    }
                }
                if (this.m_comboBoxDesDatasource.Items.Count > 0)
                {
                    if (i != -1)
                    {
                        this.m_comboBoxDesDatasource.SelectedIndex = i;
                    }
                    else
                    {
                        this.m_comboBoxDesDatasource.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 填充编码方式控件
        /// </summary>
        private void FillComboBoxEncodeType()
        {
            try
            {
                ComboBoxItem item = new ComboBoxItem();
                // Each item carries its EncodeType as Data, which the Import click casts back, so
                // every item added here must hold an EncodeType.
                item = new ComboBoxItem(EncodeType.None, SuperMap.Desktop.Properties.Resources.String_EncodeType_None);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Byte, SuperMap.Desktop.Properties.Resources.String_EncodeType_Byte);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int16, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int16);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int24, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int24);
                this.m_comboBoxEncodeType.Items.Add(item);
                item = new ComboBoxItem(EncodeType.Int32, SuperMap.Desktop.Properties.Resources.String_EncodeType_Int32);
                this.m_comboBoxEncodeType.Items.Add(item);

                // No encoding is the default choice.
                this.m_comboBoxEncodeType.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        private void m_buttonImport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ImportResultChart importResult = null;
            DateTime dateTimeStart = DateTime.Now;
            // Disabling the button blocks a second click while the synchronous import runs. The
            // button is re-enabled afterwards whatever the outcome.
            this.m_buttonImport.Enabled = false;
            //开始导入S57格式数据
            try
            {
                DataImportChart import = new DataImportChart();

                ImportSettingChartS57 chartS57 = new ImportSettingChartS57();
                chartS57.SourceFilePath = this.m_textBoxSelectSrcFile.Text;
                chartS57.ConvertToMercator = this.m_checkBoxConvertToMercator.Checked;
                chartS57.TargetDatasource = this.m_comboBoxDesDatasource.SelectedDatasource;
                // With no selected item, the as cast yields null and the Data access throws. The
                // outer catch then skips the import, and the output shows only the elapsed time.
                chartS57.TargetEncodeType = (EncodeType)(this.m_comboBoxEncodeType.SelectedItem as ComboBoxItem).Data;

                import.ImportSettingCharts.Add(chartS57);

                //判断是否显示进度条
                if (this.m_checkBoxShowprogress.Checked)
                {
                    import.Stepped += dataImport_Stepped;
                    // The progress form is set up before Run so that the Stepped events raised
                    // during Run have a form to update.
                    StartProcessThread();
                }

                try
                {
                    // An exception from Run leaves importResult null. Its message is written to the
                    // output, which then shows the elapsed time and no success or failure line.
                    importResult = import.Run();
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.Message, SuperMap.Desktop.InfoType.Exception);
                }
                //判断需要取消显示进度条委托
                if (this.m_checkBoxShowprogress.Checked)
                {
                    import.Stepped -= dataImport_Stepped;
                }
            }
            catch
            {}
            // The elapsed time covers building the settings, setting up the progress form and the
            // import itself.
            DateTime dateTimeEnd = DateTime.Now;
            TimeSpan timeSpan = dateTimeEnd - dateTimeStart;
            OutputResultMessage(importResult, timeSpan);
            // Progress is closed after the result is written, and on every path, including
            // failures.
            CloseProgressBar();
            this.m_buttonImport.Enabled = true;
            // Exactly one setting was added, so one success means the import worked. Otherwise the
            // dialog stays open so the user can retry.
            if (importResult != null && importResult.SucceedSettings.Length == 1)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 在输出窗口输出导入结果
        /// </summary>
        /// <param name="result"></param>
        /// <param name="timeSpan"></param>
        private void OutputResultMessage(ImportResultChart result, TimeSpan timeSpan)
        {
            try
            {
                // The elapsed-time line is always written. The success or failure line follows
                // only when a result exists.
                string strTimeSpan = _Toolkit.FormatTimeSpan(timeSpan);
                strTimeSpan = string.Format(ChartModuleResources.String_EndConversionMessage, strTimeSpan);
                string resultMessage = string.Format(ChartModuleResources.String_OperateOver, strTimeSpan);
                Application.ActiveApplication.Output.Output(resultMessage, SuperMap.Desktop.InfoType.Information);
                if (result != null)
                {
                    if (result.SucceedSettings.Length == 1)
                    {
                        // A success names the path reported by the result, while a failure names
                        // the path currently in the text box.
                        resultMessage = string.Format(ChartModuleResources.String_FileImport_Success, result.SucceedSettings[0].SourceFilePath);
                    }
                    else
                    {
                        resultMessage = string.Format(ChartModuleResources.String_FileImport_Failed, this.m_textBoxSelectSrcFile.Text);
                    }
                    Application.ActiveApplication.Output.Output(resultMessage, SuperMap.Desktop.InfoType.Information);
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
                // A cancel pressed on the progress form sets e.Cancel on the next step, which asks
                // the import to stop.
                if (this.m_formProgress.ProgressFormAction == ProgressFormAction.Cancel)
                {
                    this.m_formProgress.ProgressMessage = "...";
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                    this.m_formProgress.ProgressTitle = e.Title;
                    // The bar shows SubPercent, the progress of the current step, and the message
                    // names the file taken from the current task's path.
                    this.m_formProgress.Value = e.SubPercent;
                    string strName = Path.GetFileName((e.CurrentTask as ImportSettingChartS57).SourceFilePath);
                    this.m_formProgress.ProgressMessage = string.Format(ChartModuleResources.String_ImportingData, strName);
                }
            }
            catch
            {
            }
        }

        #region 进度条相关方法
        /// <summary>
        /// 显示进度条
        /// </summary>
        private void StartProcessThread()
        {
            try
            {
                // The form is built on the UI thread, but its handle and message loop come from
                // ShowDialog on the new thread.
                this.m_formProgress = new _FormProgressBar();
                this.m_formProgress.Title = ChartModuleResources.String_ImportProgress;
                this.m_formProgress.ProgressMessage = string.Empty;
                this.m_formProgress.ProgressTitle = string.Empty;
                this.m_formProgress.CancelButtonVisiable = true;
                this.m_formProgress.PauseButtonVisiable = false;
                // Clearing the flag before the thread starts keeps a close from an earlier import
                // from shutting this new form at once.
                this.m_progressClosed = false;
                Thread thrImport = CommonToolkit.ThreadWrap.CreateThread(new ThreadStart(NewProcessing));
                thrImport.Start();
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        private void NewProcessing()
        {
            try
            {
                _FormProgressBar formProgress;
                lock (this.m_progressLock)
                {
                    // If CloseProgressBar has already taken the form, this reads null and nothing
                    // is shown.
                    formProgress = this.m_formProgress;
                }
                if (formProgress != null)
                {
                    formProgress.TopMost = true;
                    // CloseProgressBar only posts Close when the handle exists, so a close that
                    // arrives before the form is shown is caught here once the form appears.
                    formProgress.Shown += delegate(object s, EventArgs args)
                    {
                        lock (this.m_progressLock)
                        {
                            if (this.m_progressClosed)
                            {
                                formProgress.Close();
                            }
                        }
                    };
                    // ShowDialog blocks this thread until the form closes.
                    formProgress.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭进度条对象
        /// </summary>
        private void CloseProgressBar()
        {
            try
            {
                _FormProgressBar formProgress;
                lock (this.m_progressLock)
                {
                    // Swapping out the field and setting the flag under the lock means the
                    // progress thread sees either the form together with a later posted Close, or
                    // the flag in its Shown handler.
                    formProgress = this.m_formProgress;
                    this.m_formProgress = null;
                    this.m_progressClosed = true;
                }
                if (formProgress != null && formProgress.IsHandleCreated)
                {
                    // BeginInvoke runs Close on the progress form's own thread without making the
                    // UI thread wait.
                    formProgress.BeginInvoke(new MethodInvoker(formProgress.Close));
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel tells the caller that nothing was imported.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch
            {
            }
        }
    }
}
