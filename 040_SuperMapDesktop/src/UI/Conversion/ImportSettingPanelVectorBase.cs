/*
 * A base WinForms panel for setting up vector imports. It shows one set of controls and copies
 * each user edit into the ImportSetting of every DataFileInfo in m_dataFileInfos, so one panel
 * edits a whole batch of files at once. The protected Initialize methods fill the combo boxes,
 * ProcessUIString sets the captions and RegistEvent wires the handlers; the constructor calls none
 * of them. UpdateControls works the other way: it reads m_propertyAllSameFlags and
 * m_propertiesFirst and shows either a shared value or a blank or indeterminate state when the
 * files differ. While it writes to the controls, m_isFocus is false, so most change handlers do
 * not copy those programmatic changes back into the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using System.Runtime.InteropServices;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop.Core;

namespace SuperMap.Desktop.UI.Conversion
{
    /// <summary>
    /// 导入设置矢量面板基类
    /// </summary>
    public partial class ImportSettingPanelVectorBase : ImportSettingPanelBase
    {
        public ImportSettingPanelVectorBase()
        {
            // Only builds the designer controls; combo contents, localized captions and event
            // handlers other than the CAD combo's are added later by the protected methods below.
            InitializeComponent();
        }

        #region 属性的字符串
        /// <summary>
        /// Property name used as a key into m_propertyAllSameFlags and m_propertiesFirst, and as
        /// the name passed to SetProperty on each ImportSetting. It is protected so subclasses can
        /// use the same name.
        /// </summary>
        protected static string m_propertyNameImportingAsCAD = "ImportingAsCAD";

        /// <summary>
        /// Private keys for the other settings on the panel. AddPropertyNamesToList registers these
        /// same strings, and UpdateControls indexes the base dictionaries with them.
        /// </summary>
        private static string m_propertyNameTargetDatasource = "TargetDatasource";

        private static string m_propertyNameTargetEncodeType = "TargetEncodeType";

        private static string m_propertyNameImportMode = "ImportMode";


        private static string m_propertyNameTargetDatasetName = "TargetDatasetName";

        private static string m_propertyNameSourceFileCharset = "SourceFileCharset";

        private static string m_propertyNameCreateFieldIndex = "CreateFieldIndex";

        private static string m_propertyNameCreateSpatialIndex = "CreateSpatialIndex";
        #endregion

        #region 属性默认值

        #endregion

        #region 字段
        /// <summary>
        /// True while edits come from the user. UpdateControls sets it to false for its control
        /// updates and back to true at the end, and the guarded handlers copy values into the
        /// settings only while it is true.
        /// </summary>
        protected bool m_isFocus = true;

        /// <summary>
        /// Shows the dataset-name warning next to m_uiTextBoxDatasetName. LostFocus treats
        /// non-empty error text as the signal to correct the name.
        /// </summary>
        ErrorProvider error = new ErrorProvider();
        #endregion

        #region 构造
        #endregion

        #region 初始控件的数据
        /// <summary>
        /// Builds the encode types offered for the target. None is always first, followed by Byte,
        /// Int16, Int24 and Int32 when vectorDataset is true, or by DCT, SGL, PNG and LZW
        /// otherwise. For example, false gives five entries: None, DCT, SGL, PNG, LZW.
        /// </summary>
        protected void InitializeComboBoxTargetDatasetEncode(bool vectorDataset)
        {
            List<EncodeType> encodeTypes = new List<EncodeType>();
            encodeTypes.Add(EncodeType.None);
            if (vectorDataset)
            {
                encodeTypes.Add(EncodeType.Byte);
                encodeTypes.Add(EncodeType.Int16);
                encodeTypes.Add(EncodeType.Int24);
                encodeTypes.Add(EncodeType.Int32);
            }
            else
            {
                encodeTypes.Add(EncodeType.DCT);
                encodeTypes.Add(EncodeType.SGL);
                encodeTypes.Add(EncodeType.PNG);
                encodeTypes.Add(EncodeType.LZW);
            }

            // The list is applied only when the combo exists; otherwise the call has no effect.
            if (m_comboBoxEncodeType != null)
            {
                this.m_comboBoxEncodeType.SupportedEncodeTypes = encodeTypes.ToArray();
            }
        }

        /// <summary>
        /// 从导入方式中删除追加导入方式
        /// </summary>
        protected void RemoveImportModeAppend()
        {
            try
            {
                if (this.m_uiComboBoxImportMode.Items != null &&
                    this.m_uiComboBoxImportMode.Items.Count > 0)
                {
                    // Only the first item whose Data is ImportMode.Append is removed. The loop
                    // stops right after RemoveAt, so it never walks the shifted indexes.
                    for (int i = 0; i < this.m_uiComboBoxImportMode.Items.Count; i++)
                    {
                        // Each item is expected to be a ComboBoxItem holding an ImportMode. Any
                        // other item makes the as-cast yield null or the unboxing fail, and
                        // control moves to the catch.
                        if ((ImportMode)(this.m_uiComboBoxImportMode.Items[i] as ComboBoxItem).Data == ImportMode.Append)
                        {
                            this.m_uiComboBoxImportMode.Items.RemoveAt(i);
                            break;
                        }
                    }
                    // If this changes the selection, SelectedIndexChanged fires, and while
                    // m_isFocus is true the handler writes the first remaining mode into every
                    // file's ImportSetting.
                    this.m_uiComboBoxImportMode.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                // Here, as in the other methods, a failure is reported only as a stack trace on
                // the application output, and the panel keeps running.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Adds two items. The first has the integer value of DatasetType.CAD as data, with the CAD
        /// name and icon. The second has data -1 and stands for the simple-dataset choice.
        /// UpdateControls picks between them by these two data values. Calling this method again
        /// appends another pair.
        /// </summary>
        protected void InitializeComboBoxImportAsCAD()
        {
            // The CAD icon is looked up in the control resources by the key the workspace tree
            // uses for a normal CAD dataset. If that resource is not an Image, the as-cast leaves
            // it null.
            string imageKey = WorkspaceManagerImageList.GetImageKeyDataset(DatasetType.CAD, WorkspaceTreeNodeStatus.Normal);
            System.Drawing.Image m_imageCAD = ControlsResources.ResourceManager.GetObject(imageKey) as System.Drawing.Image;

            ComboBoxItem item = new ComboBoxItem(Convert.ToInt32(DatasetType.CAD),
                DatasetTypeWrap.FindName(DatasetType.CAD), m_imageCAD);

            this.m_uiComboBoxImportAsCAD.Items.Add(item);
            // The same local variable is reused for the simple-dataset icon.
            m_imageCAD = ControlsResources.Image_SimpleDataset_Normal;

            item = new ComboBoxItem(-1,
                ConversionResources.String_ImportSettingPanel_ComboBoxItem_SampleDataset, m_imageCAD);

            this.m_uiComboBoxImportAsCAD.Items.Add(item);
        }

        /// <summary>
        /// Sets the same five vector encode types as InitializeComboBoxTargetDatasetEncode(true),
        /// but without the null check; if the combo is missing, the call throws and the catch
        /// handles it.
        /// </summary>
        protected void InitializeEncodeType()
        {
            try
            {
                List<EncodeType> tempEncodeList = new List<EncodeType>();
                tempEncodeList.Add(EncodeType.None);
                tempEncodeList.Add(EncodeType.Byte);
                tempEncodeList.Add(EncodeType.Int16);
                tempEncodeList.Add(EncodeType.Int24);
                tempEncodeList.Add(EncodeType.Int32);
                m_comboBoxEncodeType.SupportedEncodeTypes = tempEncodeList.ToArray();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 设置UI与事件处理
        /// <summary>
        /// Replaces the designer's placeholder captions with localized resource strings, and gives
        /// the header the caller's caption. The panel has two copies of the source-file row, one
        /// inside m_uiGroupBoxSourceFile and one placed directly on the panel, so both labels and
        /// both buttons get the same text. It is virtual so a subclass can add captions for its own
        /// controls.
        /// </summary>
        protected virtual void ProcessUIString(string headerCaption)
        {
            try
            {
                this.m_importSettingPanelHeader.Text = headerCaption;
                this.m_groupBoxTargetDatasetInfo.Text = SuperMap.Desktop.Properties.Resources.String_GroupBox_ResultSetting;
                this.m_uiLabelDatasource.Text = SuperMap.Desktop.Properties.Resources.String_Label_TargetDatasource;
                this.m_uiLabelDatasetName.Text = SuperMap.Desktop.Properties.Resources.String_Label_ResultDataset;
                this.m_labelEncodeType.Text = SuperMap.Desktop.Properties.Resources.String_Label_EncodeType;
                this.m_uiLabelDatasetType.Text = ConversionResources.String_ImportSettingPanel_Label_DatasetType;
                this.m_uiCheckBoxCreateFieldIndex.Text = ConversionResources.String_ImportVectorBase_LabelCreateFieldIndex;
                this.m_uiCheckBoxCreateSpatialIndex.Text = ConversionResources.String_ImportVectorBase_LabelCreateSpatialIndex;
                this.m_uiGroupBoxConversionParams.Text = ConversionResources.String_ImportSettingPanel_ConversionSetting;
                this.m_uiLabelConversionMode.Text = ConversionResources.String_FormImport_LabelImportMode;
                this.m_uiGroupBoxSourceFile.Text = ConversionResources.String_ImportSettingPanel_SourceFileInfo;
                this.m_uiLabelFilePath.Text = ConversionResources.String_ImportSettingPanel_LabelFile;
                this.m_uiLabelFilePath1.Text = ConversionResources.String_ImportSettingPanel_LabelFile;
                this.m_uiButtonProperty.Text = ConversionResources.String_ImportSettingPanel_ButtonProperty;
                this.m_uiButtonProperty1.Text = ConversionResources.String_ImportSettingPanel_ButtonProperty;

                this.m_uiLabelSourceCharset.Text = ConversionResources.String_FormImport_LabelSourceCharset;
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Subscribes the change handlers. The CAD combo is not wired here because
        /// InitializeComponent already attaches its handler. Each call adds another subscription,
        /// so calling this twice makes every handler run twice per event.
        /// </summary>
        protected virtual void RegistEvent()
        {
            try
            {
                this.m_uiComboBoxDatasource.SelectedIndexChanged += new EventHandler(m_uiComboBoxDatasource_SelectedIndexChanged);
                this.m_uiTextBoxDatasetName.TextChanged += new EventHandler(m_uiTextBoxDatasetName_TextChanged);
                this.m_uiTextBoxDatasetName.LostFocus += new EventHandler(m_uiTextBoxDatasetName_LostFocus);
                this.m_comboBoxEncodeType.SelectedIndexChanged += new EventHandler(m_comboBoxEncodeType_SelectedIndexChanged);
                this.m_uiComboBoxImportMode.SelectedIndexChanged += new EventHandler(m_uiComboBoxImportMode_SelectedIndexChanged);
                this.m_uiTextBoxSourceFile.TextChanged += new EventHandler(m_uiTextBoxSourceFile_TextChanged);
                // Both source-file text boxes share one TextChanged handler, and both property
                // buttons share one Click handler.
                this.m_uiTextBoxSourceFile1.TextChanged += new EventHandler(m_uiTextBoxSourceFile_TextChanged);
                this.m_uiButtonProperty.Click += new EventHandler(m_uiButtonProperty_Click);
                this.m_uiButtonProperty1.Click += new EventHandler(m_uiButtonProperty_Click);
                this.m_comboBoxCharsetSource.SelectedIndexChanged += new EventHandler(m_comboBoxCharsetSource_SelectedIndexChanged);
                // Each checkbox is subscribed to both CheckStateChanged and CheckedChanged, and
                // both handlers write the same setting property.
                this.m_uiCheckBoxCreateFieldIndex.CheckStateChanged += new EventHandler(m_uiCheckBoxCreateFieldIndex_CheckStateChanged);
                this.m_uiCheckBoxCreateFieldIndex.CheckedChanged += new EventHandler(m_uiCheckBoxCreateFieldIndex_CheckedChanged);
                this.m_uiCheckBoxCreateSpatialIndex.CheckedChanged += new EventHandler(m_uiCheckBoxCreateSpatialIndex_CheckedChanged);
                this.m_uiCheckBoxCreateSpatialIndex.CheckStateChanged += new EventHandler(m_uiCheckBoxCreateSpatialIndex_CheckStateChanged);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Copies the chosen charset into every file's ImportSetting. Unlike the other setting
        /// handlers it has no m_isFocus check, so a charset that UpdateControls selects is also
        /// written back to every file.
        /// </summary>
        private void m_comboBoxCharsetSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Charset selectedCharset = this.m_comboBoxCharsetSource.SelectedCharset;

                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    dataFileInfo.ImportSetting.SourceFileCharset = selectedCharset;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Wide-character form of the Win32 ShellExecuteEx call. The panel uses it to ask the
        /// Windows shell to run a verb on a source file.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteExW")]
        private static extern bool ShellExecuteExW(ref ImportSettingPanelVectorBase.SHELLEXCUTEINFO ifExecInfo);

        /// <summary>
        /// Managed copy of the shell's SHELLEXECUTEINFOW structure. It is marshaled by reference to
        /// native code that reads it by layout, so the fields must keep this order and these types.
        /// Strings go as LPWStr to match the W entry point.
        /// </summary>
        private struct SHELLEXCUTEINFO
        {
            public int cbSize;
            public uint fMask;
            public IntPtr HwND;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpParams;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDir;
            public int nShow;
            public IntPtr hInsApp;
            public IntPtr lpIDList;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpClass;
            public IntPtr hKeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }


        /// <summary>
        /// Asks the shell to show the properties verb for the first file's source path. With
        /// several files, only the first is used; with none, the index throws and the catch logs
        /// it.
        /// </summary>
        private void m_uiButtonProperty_Click(object sender, EventArgs e)
        {
            try
            {
                SHELLEXCUTEINFO lpExecInfo;
                lpExecInfo = new SHELLEXCUTEINFO();
                // cbSize must hold the marshaled size of the struct, so it is computed here rather
                // than written as a constant.
                lpExecInfo.cbSize = Marshal.SizeOf(lpExecInfo);
                lpExecInfo.lpVerb = "properties";
                lpExecInfo.lpFile = this.m_dataFileInfos[0].ImportSetting.SourceFilePath;
                lpExecInfo.nShow = 5;
                lpExecInfo.fMask = 1048588u;
                // The bool result is not checked, so a shell call that fails leaves nothing in the
                // output.
                ImportSettingPanelVectorBase.ShellExecuteExW(ref lpExecInfo);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Runs for either source-file text box, but it reads and changes only
        /// m_uiTextBoxSourceFile. That box stays enabled only while its text names an existing file
        /// or directory. Empty text makes both checks return false, so the box is disabled.
        /// </summary>
        private void m_uiTextBoxSourceFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != this.m_uiButtonProperty)
                {
                    string sourceFilePath = this.m_uiTextBoxSourceFile.Text;
                    this.m_uiTextBoxSourceFile.Enabled = System.IO.File.Exists(sourceFilePath) || System.IO.Directory.Exists(sourceFilePath);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the selected import mode into every file's setting, but only for user changes,
        /// through the m_isFocus guard.
        /// </summary>
        private void m_uiComboBoxImportMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    ImportMode selectedImportMode = this.m_uiComboBoxImportMode.SelectedImportMode;
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        dataFileInfo.ImportSetting.ImportMode = selectedImportMode;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same pattern as the import-mode handler, applied to TargetEncodeType.
        /// </summary>
        private void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    // 获取当前数据集编码方式
                    EncodeType selEncodeType = this.m_comboBoxEncodeType.SelectedEncode;

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        dataFileInfo.ImportSetting.TargetEncodeType = selEncodeType;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Clears any earlier warning on every text change. It then acts only when the box has
        /// focus, so text set by UpdateControls or LostFocus is not reprocessed. The stored name
        /// can differ from the typed text, which the box keeps showing until LostFocus corrects it.
        /// </summary>
        private void m_uiTextBoxDatasetName_TextChanged(object sender, EventArgs e)
        {
            error.SetIconAlignment(this.m_uiTextBoxDatasetName, ErrorIconAlignment.MiddleLeft);
            error.SetError(this.m_uiTextBoxDatasetName, "");
            if (this.m_uiTextBoxDatasetName.Focused)
            {// for changing target ImportSetting's datasetname 
                try
                {
                    string tempName = m_uiTextBoxDatasetName.Text;
                    Datasource datasource = this.m_uiComboBoxDatasource.SelectedDatasource;
                    // With no datasource selected, the typed name is treated as available as it
                    // stands.
                    string availableDatasetName = datasource != null ? datasource.Datasets.GetAvailableDatasetName(tempName) : tempName;

                    // In ImportMode.None, a name clash is resolved by storing the datasource's
                    // proposed name and showing a warning. For example, if the user types "Roads"
                    // and the datasource proposes "Roads_1", the warning names both and "Roads_1"
                    // is stored.
                    if (!availableDatasetName.Equals(tempName) && m_uiComboBoxImportMode.SelectedImportMode == ImportMode.None)
                    {
                        error.SetError(this.m_uiTextBoxDatasetName, string.Format(ConversionResources.String_TargetNameError, tempName, availableDatasetName));
                        tempName = availableDatasetName;
                    }
                    // In any other mode, an empty name is not stored. The first file's current
                    // target name is kept instead and shown in the warning.
                    if (m_uiComboBoxImportMode.SelectedImportMode != ImportMode.None && string.IsNullOrEmpty(tempName))
                    {
                        tempName = m_dataFileInfos[0].ImportSetting.TargetDatasetName;
                        error.SetError(this.m_uiTextBoxDatasetName, string.Format(ConversionResources.String_TargetNameError, "", tempName));
                    }

                    // 赋值
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        // Every file receives the same name, so a batch of several files all gets
                        // one target name.
                        dataFileInfo.ImportSetting.TargetDatasetName = tempName;
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// A non-empty warning means the stored name differs from the typed text, so the text is
        /// replaced when focus leaves the box. In ImportMode.None it becomes a newly proposed
        /// available name; in other modes it becomes the first file's stored name. Setting the text
        /// raises TextChanged, which clears the warning but computes no new name because the box no
        /// longer has focus.
        /// </summary>
        private void m_uiTextBoxDatasetName_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (!this.error.GetError(this.m_uiTextBoxDatasetName).Equals(string.Empty))
                {
                    if (m_uiComboBoxImportMode.SelectedImportMode == ImportMode.None)
                    {
                        Datasource datasource = this.m_uiComboBoxDatasource.SelectedDatasource;
                        // With no datasource selected, this dereference throws; only the catch
                        // runs and the text stays unchanged.
                        string availableDatasetName = datasource.Datasets.GetAvailableDatasetName(this.m_uiTextBoxDatasetName.Text);
                        this.m_uiTextBoxDatasetName.Text = availableDatasetName;
                    }
                    else
                    {
                        String datasetName = this.m_dataFileInfos[0].ImportSetting.TargetDatasetName;
                        this.m_uiTextBoxDatasetName.Text = datasetName;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Writes the selected datasource into every file's setting, only for user changes.
        /// </summary>
        private void m_uiComboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // for changing target ImportSetting's datasource 
            try
            {
                if (m_isFocus)
                {
                    Datasource selDatasource = m_uiComboBoxDatasource.SelectedDatasource;

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        dataFileInfo.ImportSetting.TargetDatasource = selDatasource;
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Compares the selected type with CAD as integers. Any other selection, including the -1
        /// simple-dataset item, stores false in ImportingAsCAD for every file. It is virtual so
        /// subclasses can extend this handling.
        /// </summary>
        protected virtual void m_uiComboBoxImportAsCAD_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool isCadSelected = (int)this.m_uiComboBoxImportAsCAD.SelectedDatasetType == (int)DatasetType.CAD;

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingAsCAD, isCadSelected);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Only CheckState.Checked counts as true. When a three-state box is clicked from Checked
        /// to Indeterminate, Checked stays true and only this event fires, so false is stored for
        /// every file.
        /// </summary>
        private void m_uiCheckBoxCreateFieldIndex_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool createFieldIndex = (CheckState.Checked == this.m_uiCheckBoxCreateFieldIndex.CheckState);

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameCreateFieldIndex, createFieldIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Checked is true for both Checked and Indeterminate. For the usual Unchecked and Checked
        /// clicks, this handler and the CheckStateChanged one write the same value.
        /// </summary>
        private void m_uiCheckBoxCreateFieldIndex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool createFieldIndex = this.m_uiCheckBoxCreateFieldIndex.Checked;

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameCreateFieldIndex, createFieldIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Same three-state rule as the field-index handler: Indeterminate stores false for
        /// CreateSpatialIndex.
        /// </summary>
        private void m_uiCheckBoxCreateSpatialIndex_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool createSpatialIndex = (CheckState.Checked == this.m_uiCheckBoxCreateSpatialIndex.CheckState);

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameCreateSpatialIndex, createSpatialIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Counterpart of the field-index CheckedChanged handler for CreateSpatialIndex.
        /// </summary>
        private void m_uiCheckBoxCreateSpatialIndex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_isFocus)
                {
                    bool createSpatialIndex = this.m_uiCheckBoxCreateSpatialIndex.Checked;

                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        SetProperty(dataFileInfo.ImportSetting, m_propertyNameCreateSpatialIndex, createSpatialIndex);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 更新控件状态和数据的相关方法
        /// <summary>
        /// Shows a per-file property in a checkbox. If the files' values differ, the box is
        /// enabled, three-state and Indeterminate. A shared null value disables it and leaves it
        /// unchecked. Otherwise the box becomes two-state and shows the value, inverted when
        /// valueReverse is true. For example, a shared value of false with valueReverse true gives
        /// Checked.
        /// </summary>
        protected void UpdateCheckBox(UICheckBox checkBox, bool valueAllSame, object value, bool valueReverse)
        {
            if (null != checkBox)
            {
                if (valueAllSame)
                {
                    // A non-null value must be a bool; any other type makes the cast below throw.
                    if (value != null)
                    {
                        checkBox.Enabled = true;
                        checkBox.ThreeState = false;
                        if (valueReverse)
                        {
                            checkBox.Checked = !(bool)value;
                        }
                        else
                        {
                            checkBox.Checked = (bool)value;
                        }

                        if (checkBox.Checked)
                        {
                            checkBox.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            checkBox.CheckState = CheckState.Unchecked;
                        }

                    }
                    else
                    {
                        checkBox.Enabled = false;
                        checkBox.Checked = false;
                        checkBox.CheckState = CheckState.Unchecked;
                    }
                }
                else
                {
                    checkBox.Enabled = true;
                    checkBox.ThreeState = true;
                    checkBox.CheckState = CheckState.Indeterminate;
                }
            }

        }


        /// <summary>
        /// Replaces the base list with these eight names on every call, so repeated calls do not
        /// build up duplicates. The same strings are the keys UpdateControls reads.
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            try
            {
                base.m_propertyNames = new List<string>();
                //目标数据集的目标数据源
                base.m_propertyNames.Add(m_propertyNameTargetDatasource);
                //目标数据集名称
                base.m_propertyNames.Add(m_propertyNameTargetDatasetName);
                //目标数据集的目标编码方式
                base.m_propertyNames.Add(m_propertyNameTargetEncodeType);
                //目标数据集的导入为CAD
                base.m_propertyNames.Add(m_propertyNameImportingAsCAD);
                //目标数据集的导入方式
                base.m_propertyNames.Add(m_propertyNameImportMode);
                //源文件字符集
                base.m_propertyNames.Add(m_propertyNameSourceFileCharset);
                base.m_propertyNames.Add(m_propertyNameCreateFieldIndex);
                base.m_propertyNames.Add(m_propertyNameCreateSpatialIndex);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Refreshes the controls from the selected files after base.UpdateControls. Each section
        /// runs only for a visible control, so a subclass that hides a control also skips its
        /// refresh.
        /// </summary>
        protected override void UpdateControls()
        {
            try
            {
                base.UpdateControls();
                // Cleared for the whole refresh, so the guarded handlers ignore the selection
                // changes made below.
                m_isFocus = false;

                //目标数据源
                if (this.m_uiComboBoxDatasource.Visible)
                {
                    // If all files share a datasource, the first file's value is shown. Otherwise
                    // the combo is cleared, and because m_isFocus is false, that null is not
                    // written back.
                    if (m_propertyAllSameFlags[m_propertyNameTargetDatasource])
                    {
                        object targetDatasourceObj = m_propertiesFirst[m_propertyNameTargetDatasource];
                        Datasource targetDatasource = (Datasource)targetDatasourceObj;
                        this.m_uiComboBoxDatasource.SelectedDatasource = targetDatasource;
                    }
                    else
                    {
                        this.m_uiComboBoxDatasource.SelectedDatasource = null;
                    }
                }



                //目标数据集编码方式
                if (this.m_comboBoxEncodeType.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameTargetEncodeType])
                    {
                        EncodeType targetEncodeType = (EncodeType)m_propertiesFirst[m_propertyNameTargetEncodeType];
                        this.m_comboBoxEncodeType.SelectedEncode = targetEncodeType;
                    }
                    else
                    {
                        this.m_comboBoxEncodeType.SelectedItem = null;
                    }
                }

                //目标数据集导入方式
                if (this.m_uiComboBoxImportMode.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameImportMode])
                    {
                        ImportMode targetImportMode = (ImportMode)m_propertiesFirst[m_propertyNameImportMode];
                        this.m_uiComboBoxImportMode.SelectedImportMode = targetImportMode;
                    }
                    else
                    {
                        // Mixed import modes leave the combo with no selection instead of showing
                        // one file's mode.
                        this.m_uiComboBoxImportMode.SelectedItem = null;
                    }
                }

                //Target Dataset Name
                if (this.m_uiTextBoxDatasetName.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameTargetDatasetName])
                    {
                        string strTargetDatasetName = (string)m_propertiesFirst[m_propertyNameTargetDatasetName];
                        this.m_uiTextBoxDatasetName.Text = strTargetDatasetName;
                    }
                    else
                    {
                        // Mixed names show an empty box. The Focused check in the name handler
                        // keeps this empty text out of the settings.
                        this.m_uiTextBoxDatasetName.Text = string.Empty;
                    }
                }

                //是否导入为CAD
                if (this.m_uiComboBoxImportAsCAD.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameImportingAsCAD])
                    {
                        object bImportingAsCAD = m_propertiesFirst[m_propertyNameImportingAsCAD];
                        // A shared null value disables the combo with nothing selected. A bool
                        // selects either the CAD item, whose data is the integer value of
                        // DatasetType.CAD, or the -1 simple-dataset item.
                        if (bImportingAsCAD != null)
                        {
                            this.m_uiComboBoxImportAsCAD.Enabled = true;
                            bool bIsSelect = (bool)bImportingAsCAD;
                            this.m_uiComboBoxImportAsCAD.SelectItemData = bIsSelect ? Convert.ToInt32(DatasetType.CAD) : -1;
                        }
                        else
                        {
                            this.m_uiComboBoxImportAsCAD.Enabled = false;
                            this.m_uiComboBoxImportAsCAD.SelectedItem = null;
                        }
                    }
                    else
                    {
                        this.m_uiComboBoxImportAsCAD.Enabled = true;
                        this.m_uiComboBoxImportAsCAD.SelectedItem = null;
                    }
                }

                //源文件路径
                if (this.m_dataFileInfos.Count == 1)
                {
                    if (this.m_uiTextBoxSourceFile.Visible)
                    {
                        this.m_uiTextBoxSourceFile.Text = m_dataFileInfos[0].ImportSetting.SourceFilePath;
                    }
                    if (this.m_uiTextBoxSourceFile1.Visible)
                    {
                        this.m_uiTextBoxSourceFile1.Text = m_dataFileInfos[0].ImportSetting.SourceFilePath;
                    }
                }

                //源文件字符集
                if (this.m_comboBoxCharsetSource.Visible)
                {
                    // When CheckAllDataHasThisProperty returns false, the charset combo is
                    // disabled. This branch is the only place here that changes its Enabled state.
                    if (CheckAllDataHasThisProperty(m_propertyNameSourceFileCharset))
                    {
                        if (m_propertyAllSameFlags[m_propertyNameSourceFileCharset])
                        {
                            Charset sourcefileCharset = (Charset)m_propertiesFirst[m_propertyNameSourceFileCharset];
                            // The charset handler has no m_isFocus check, so this assignment can
                            // also write the charset into every file's setting.
                            this.m_comboBoxCharsetSource.SelectedCharset = sourcefileCharset;
                        }
                        else
                        {
                            this.m_comboBoxCharsetSource.SelectedItem = null;
                        }

                    }
                    else
                    {
                        this.m_comboBoxCharsetSource.Enabled = false;
                    }
                }

                if (this.m_uiCheckBoxCreateFieldIndex.Visible)
                {
                    // valueReverse is false, so the checkbox shows the stored flag directly.
                    UpdateCheckBox(m_uiCheckBoxCreateFieldIndex, m_propertyAllSameFlags[m_propertyNameCreateFieldIndex],
                        m_propertiesFirst[m_propertyNameCreateFieldIndex], false);
                }

                //创建空间索引
                if (this.m_uiCheckBoxCreateSpatialIndex.Visible)
                {
                    UpdateCheckBox(m_uiCheckBoxCreateSpatialIndex, m_propertyAllSameFlags[m_propertyNameCreateSpatialIndex],
                        m_propertiesFirst[m_propertyNameCreateSpatialIndex], false);
                }

                // The guarded handlers resume copying user edits only once this line runs.
                m_isFocus = true;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 设置属性值得相关方法
        /// <summary>
        /// Sets a public property on the DataFileInfo itself, not on its ImportSetting, by name
        /// through reflection on the object's runtime type. Any failure is swallowed with no
        /// output, including an unknown name that leaves pi null, so the call then has no effect.
        /// </summary>
        protected void SetIndexProperty(DataFileInfo dataFileInfo, string propertyName, object value)
        {
            try
            {
                System.Type type = dataFileInfo.GetType();
                System.Reflection.PropertyInfo pi = type.GetProperty(propertyName);
                pi.SetValue(dataFileInfo, value, null);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads a property of the DataFileInfo by name in the same way. It returns null when the
        /// name is not found or the read fails, and only the failure case writes to the output.
        /// </summary>
        protected object GetIndexProperty(DataFileInfo dataFileInfo, string propertyName, object value)
        {
            object datasetFieldIndex = null;
            try
            {
                System.Type type = dataFileInfo.GetType();
                System.Reflection.PropertyInfo pi = type.GetProperty(propertyName);
                if (pi != null)
                {
                    datasetFieldIndex = pi.GetValue(dataFileInfo, null);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return datasetFieldIndex;
        }
        #endregion
    }
}
