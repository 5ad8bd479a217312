/*
 * Shows and edits import settings shared by one or more raster data files. UpdateControls reads
 * the base class's per-property "all same" flags and first-file values and fills each visible
 * control, with m_isFocus cleared so the selection-change handlers do not write those values back.
 * Once RegistEvent has attached them, the handlers copy each user choice into the ImportSetting of
 * every entry in m_dataFileInfos. The target-name box also checks typed names against the chosen
 * datasource and reports substitutions through an ErrorProvider. The Property buttons open the
 * Windows shell properties dialog for the first file's path.
 */
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop.UI.Conversion
{
    public partial class ImportSettingPanelRasterBase : ImportSettingPanelBase
    {
        #region 枚举、结构定义，常量
        /// <summary>
        /// These strings match the ImportSetting properties that the handlers below set, such as
        /// TargetDatasource and ImportMode. They serve as keys into m_propertyAllSameFlags and
        /// m_propertiesFirst, and they form the list built in AddPropertyNamesToList.
        /// </summary>
        protected static string m_propertyNameTargetDatasource = "TargetDatasource";
        protected static string m_propertyNameTargetEncodeType = "TargetEncodeType";
        protected static string m_propertyNameImportMode = "ImportMode";
        protected static string m_propertyNameTargetDatasetName = "TargetDatasetName";
        protected static string m_propertyNameImportingAsGrid = "ImportingAsGrid";
        /// <summary>
        /// Unlike the other keys this one is private, so subclasses can only reach the charset
        /// entry through this class's code.
        /// </summary>
        private static string m_propertyNameSourceFileCharset = "SourceFileCharset";
        #endregion 枚举、结构定义，结束

        #region 字段及属性

        /// <summary>
        /// Guard read by the selection handlers: UpdateControls sets it to false while it fills
        /// controls, so programmatic changes do not overwrite every file's settings. The
        /// target-name handler relies on the text box's Focused state instead.
        /// </summary>
        protected bool m_isFocus = true;
        /// <summary>
        /// Shows an icon beside the target-name box when a typed name was replaced. The LostFocus
        /// handler reads its message to decide whether to restore the displayed name.
        /// </summary>
        private ErrorProvider error = new ErrorProvider();
        #endregion 字段及属性，结束

        #region 构造函数
        public ImportSettingPanelRasterBase()
        {
            // Only the designer layout is built here. Localized texts and event handlers are
            // attached only when ProcessUIString and RegistEvent run, so until then user changes
            // are not written to any settings.
            InitializeComponent();
        }
        #endregion 构造函数，结束

        #region 函数定义 继承自父类方法
        /// <summary>
        /// Replaces the designer's placeholder English texts with resource strings, and puts
        /// headerCaption on the header. The file-path labels and the two More buttons each exist
        /// twice, one loose on the panel and one inside the source-file group, so both copies get
        /// the same text.
        /// </summary>
        protected virtual void ProcessUIString(string headerCaption)
        {
            try
            {
                #region UI默认值

                m_importSettingPanelHeader.Text = headerCaption;
                m_groupBoxTargetDatasetInfo.Text = Resources.String_GroupBox_ResultSetting;
                m_uiLabelDatasource.Text = Resources.String_Label_TargetDatasource;
                m_uiLabelDatasetName.Text = Resources.String_Label_ResultDataset;
                m_labelEncodeType.Text = Resources.String_Label_EncodeType;
                m_uiLabelDatasetType.Text = ConversionResources.String_ImportSettingPanel_Label_DatasetType;

                m_uiGroupBoxConversionParams.Text = ConversionResources.String_ImportSettingPanel_ConversionSetting;
                m_uiLabelConversionMode.Text = ConversionResources.String_FormImport_LabelImportMode;

                m_uiGroupBoxSourceFile.Text = ConversionResources.String_ImportSettingPanel_SourceFileInfo;
                m_uiLabelFilePath.Text = ConversionResources.String_ImportSettingPanel_LabelFile;
                m_uiLabelFilePath1.Text = ConversionResources.String_ImportSettingPanel_LabelFile;
                m_uiButtonProperty.Text = ConversionResources.String_ImportSettingPanel_ButtonProperty;
                m_uiButtonProperty1.Text = ConversionResources.String_ImportSettingPanel_ButtonProperty;
                m_uiLabelSourceCharset.Text = ConversionResources.String_FormImport_LabelSourceCharset;
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are only logged as a stack trace to the application output. Texts
                // assigned before the failing line stay in place.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 把要显示的属性名称放置到列表中。用于更新控件时，决定是否显示这些控件。
        /// 继承类可以重写此方法，添加或去掉一些属性名称的设置。
        /// </summary>
        protected override void AddPropertyNamesToList()
        {
            // The base call runs first, and the list it may have built is then replaced by a new
            // one holding exactly these six keys. An override that wants extra names must add them
            // after calling this method.
            base.AddPropertyNamesToList();

            try
            {
                m_propertyNames = new List<string>();
                m_propertyNames.AddRange(new string[] { 
                m_propertyNameTargetDatasource,    
                m_propertyNameTargetEncodeType,    
                m_propertyNameImportingAsGrid,
                m_propertyNameTargetDatasetName,
                m_propertyNameImportMode,
                m_propertyNameSourceFileCharset

            });
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }


        }

        /// <summary>
        /// 更新面板上控件的状态及属性
        /// </summary>
        protected override void UpdateControls()
        {
            try
            {
                // The flag and first-value dictionaries read below belong to the base class and
                // are read after its own update has run.
                base.UpdateControls();

                // Cleared for the whole fill, and set back to true only after the charset box is
                // done.
                m_isFocus = false;
                // 公共
                if (m_uiComboBoxDatasource.Visible)
                {
                    // Shared pattern for each control: if every selected file has the same value,
                    // show the first file's value; otherwise clear the selection so mixed values
                    // appear blank. For example, two files targeting one datasource show it, and
                    // two files targeting different datasources show none.
                    if (m_propertyAllSameFlags[m_propertyNameTargetDatasource])
                    {
                        m_uiComboBoxDatasource.SelectedDatasource = (Datasource)m_propertiesFirst[m_propertyNameTargetDatasource];
                    }
                    else
                    {
                        m_uiComboBoxDatasource.SelectedDatasource = null;
                    }
                }


                if (m_comboBoxEncodeType.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameTargetEncodeType])
                    {
                        m_comboBoxEncodeType.SelectedEncode = (EncodeType)m_propertiesFirst[m_propertyNameTargetEncodeType];
                    }
                    else
                    {
                        m_comboBoxEncodeType.SelectedItem = null;
                    }
                }

                if (m_uiComboBoxImportMode.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameImportMode])
                    {
                        m_uiComboBoxImportMode.SelectedImportMode = (ImportMode)m_propertiesFirst[m_propertyNameImportMode];
                    }
                    else
                    {
                        m_uiComboBoxImportMode.SelectedItem = null;
                    }
                }

                // Setting Text here does not write back, because the TextChanged handler acts only
                // while the box has keyboard focus.
                if (m_uiTextBoxTargetName.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameTargetDatasetName])
                    {
                        m_uiTextBoxTargetName.Text = (string)m_propertiesFirst[m_propertyNameTargetDatasetName];
                    }
                    else
                    {
                        m_uiTextBoxTargetName.Text = string.Empty;
                    }
                }

                if (m_uiComboBoxDatasetType.Visible)
                {
                    if (m_propertyAllSameFlags[m_propertyNameImportingAsGrid])
                    {
                        // Maps the boolean to the type box: true selects Grid and false selects
                        // Image. When every file shares a null value the box is disabled and left
                        // empty.
                        object importingAsGrid = m_propertiesFirst[m_propertyNameImportingAsGrid];
                        if (importingAsGrid != null)
                        {
                            m_uiComboBoxDatasetType.Enabled = true;
                            bool grid = (bool)importingAsGrid;
                            m_uiComboBoxDatasetType.SelectedDatasetType = grid ? DatasetType.Grid : DatasetType.Image;
                        }
                        else
                        {
                            m_uiComboBoxDatasetType.Enabled = false;
                            m_uiComboBoxDatasetType.SelectedItem = null;
                        }
                    }
                    else
                    {
                        // Mixed grid/image choices leave the box enabled with nothing selected, so
                        // one pick applies the same type to all files.
                        m_uiComboBoxDatasetType.Enabled = true;
                        m_uiComboBoxDatasetType.SelectedItem = null;
                    }
                }
                // 只选择了一个数据文件信息的时候
                if (m_dataFileInfos.Count == 1)
                {
                    if (m_uiTextBoxSourceFile1.Visible)
                    {
                        m_uiTextBoxSourceFile1.Text = m_dataFileInfos[0].ImportSetting.SourceFilePath;
                    }
                }
                if (m_comboBoxCharsetSource.Visible)
                {
                    // When this check fails, the charset box is disabled and keeps its previous
                    // selection rather than being cleared.
                    if (CheckAllDataHasThisProperty(m_propertyNameSourceFileCharset))
                    {
                        m_comboBoxCharsetSource.Enabled = true;
                        if (m_propertyAllSameFlags[m_propertyNameSourceFileCharset])
                        {
                            Charset charSet = (Charset)m_propertiesFirst[m_propertyNameSourceFileCharset];
                            m_comboBoxCharsetSource.SelectedCharset = charSet;
                        }
                        else
                        {
                            m_comboBoxCharsetSource.SelectedItem = null;
                        }
                    }
                    else
                    {
                        m_comboBoxCharsetSource.Enabled = false;
                    }
                }
                m_isFocus = true;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 注册一些事件
        /// </summary>
        protected virtual void RegistEvent()
        {
            // Each call adds another subscription, so calling this twice makes every handler run
            // twice per change. Both source-path boxes share one TextChanged handler, and both
            // More buttons share one Click handler.
            try
            {
                // 公共事件添加
                m_uiComboBoxDatasource.SelectedIndexChanged += new EventHandler(m_uiComboBoxDatasource_SelectedIndexChanged);
                m_uiTextBoxTargetName.TextChanged += new EventHandler(m_uiTextBoxTargetName_TextChanged);
                m_uiTextBoxTargetName.LostFocus += new EventHandler(m_uiTextBoxTargetName_LostFocus);
                m_comboBoxEncodeType.SelectedIndexChanged += new EventHandler(m_comboBoxEncodeType_SelectedIndexChanged);
                m_uiComboBoxDatasetType.SelectedIndexChanged += new EventHandler(m_uiComboBoxDatasetType_SelectedIndexChanged);
                m_uiComboBoxImportMode.SelectedIndexChanged += new EventHandler(m_uiComboBoxImportMode_SelectedIndexChanged);
                m_uiTextBoxSourceFile.TextChanged += new EventHandler(m_uiTextBoxSourceFile_TextChanged);
                m_uiTextBoxSourceFile1.TextChanged += new EventHandler(m_uiTextBoxSourceFile_TextChanged);
                m_uiButtonProperty.Click += new EventHandler(m_uiButtonProperty_Click);
                m_uiButtonProperty1.Click += new EventHandler(m_uiButtonProperty_Click);
                m_comboBoxCharsetSource.SelectedIndexChanged += new EventHandler(m_comboBoxCharsetSource_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Offers all five encodings. The grid and image variants below offer subsets: grid gives
        /// None, SGL and LZW; image gives None, DCT, PNG and LZW. A caller picks the one that fits
        /// the target dataset type.
        /// </summary>
        protected void InitializeEncodeType()
        {
            try
            {
                #region 类型枚举
                List<EncodeType> types = new List<EncodeType>();
                types.Add(EncodeType.None);
                types.Add(EncodeType.DCT);
                types.Add(EncodeType.SGL);
                types.Add(EncodeType.PNG);
                types.Add(EncodeType.LZW);
                m_comboBoxEncodeType.SupportedEncodeTypes = types.ToArray();
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void InitializeGRIDEncodeType()
        {
            try
            {
                #region 类型枚举
                List<EncodeType> types = new List<EncodeType>();
                types.Add(EncodeType.None);
                types.Add(EncodeType.SGL);
                types.Add(EncodeType.LZW);

                m_comboBoxEncodeType.SupportedEncodeTypes = types.ToArray();
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void InitializeImageEncodeType()
        {
            try
            {
                #region 类型枚举
                List<EncodeType> types = new List<EncodeType>();

                types.Add(EncodeType.None);
                types.Add(EncodeType.DCT);
                types.Add(EncodeType.PNG);
                types.Add(EncodeType.LZW);
                m_comboBoxEncodeType.SupportedEncodeTypes = types.ToArray();
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Offers Image and Grid, the two values that the ImportingAsGrid mapping in UpdateControls
        /// can select.
        /// </summary>
        protected void InitializeDatasetType()
        {
            try
            {
                #region 类型枚举
                List<DatasetType> types = new List<DatasetType>();
                types.Add(DatasetType.Image);
                types.Add(DatasetType.Grid);
                m_uiComboBoxDatasetType.SupportedDatasetTypes = types.ToArray();
                #endregion
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion 函数定义

        #region 私有方法
        /// <summary>
        /// 特殊处理 CheckBox 的更新。所有项的值一样时更新选择状态，否则显示为不确定状态。
        /// </summary>
        /// <param name="checkBox"></param>
        /// <param name="valueAllSame"></param>
        /// <param name="value"></param>
        /// <param name="valueReverse"></param>
        protected void UpdateCheckBox(UICheckBox checkBox, bool valueAllSame, object value, bool valueReverse)
        {
            // For example, if valueAllSame is true, value is true and valueReverse is true, the
            // box ends unchecked. A shared null value disables the box and unchecks it. Mixed
            // values switch on ThreeState and show Indeterminate.
            if (checkBox != null)
            {
                if (valueAllSame)
                {
                    if (value != null)
                    {
                        checkBox.Enabled = true;
                        // Two-state mode is restored here, so after an Indeterminate display a
                        // user click can only toggle between checked and unchecked.
                        checkBox.ThreeState = false;
                        if (valueReverse)
                        {
                            checkBox.Checked = !(bool)value;
                        }
                        else
                        {
                            checkBox.Checked = (bool)value;
                        }
                        // CheckState is set explicitly after Checked so the two properties agree.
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

        #endregion 私有方法

        #region 事件处理

        /// <summary>
        /// This handler and the two that follow share one pattern: when m_isFocus allows it, copy
        /// the single selected value into every file's ImportSetting.
        /// </summary>
        void m_uiComboBoxImportMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_isFocus)
            {
                ImportMode importMode = m_uiComboBoxImportMode.SelectedImportMode;
                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    dataFileInfo.ImportSetting.ImportMode = importMode;
                }
            }
        }

        void m_comboBoxEncodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isFocus)
            {
                EncodeType encodeType = m_comboBoxEncodeType.SelectedEncode;
                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    dataFileInfo.ImportSetting.TargetEncodeType = encodeType;
                }
            }
        }

        void m_uiComboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isFocus)
            {
                Datasource datasource = m_uiComboBoxDatasource.SelectedDatasource;
                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    dataFileInfo.ImportSetting.TargetDatasource = datasource;
                }
            }
        }

        /// <summary>
        /// Virtual, so a subclass may override it. Any selection other than Grid, including Image,
        /// stores false. The value is set by property name through SetProperty rather than through
        /// a typed member.
        /// </summary>
        protected virtual void m_uiComboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isFocus)
            {
                bool importAsGrid = m_uiComboBoxDatasetType.SelectedDatasetType == DatasetType.Grid;
                foreach (var dataFileInfo in m_dataFileInfos)
                {
                    SetProperty(dataFileInfo.ImportSetting, m_propertyNameImportingAsGrid, importAsGrid);
                }
            }
        }

        /// <summary>
        /// Whichever source box raised the event, the path tested comes from m_uiTextBoxSourceFile.
        /// Both boxes are enabled only when that path exists as a file or a directory.
        /// </summary>
        void m_uiTextBoxSourceFile_TextChanged(object sender, EventArgs e)
        {
            if (m_isFocus)
            {
                if (m_uiButtonProperty != null)
                {
                    string filePath = m_uiTextBoxSourceFile.Text;
                    m_uiTextBoxSourceFile.Enabled = System.IO.File.Exists(filePath) || System.IO.Directory.Exists(filePath);
                    m_uiTextBoxSourceFile1.Enabled = System.IO.File.Exists(filePath) || System.IO.Directory.Exists(filePath);
                }
            }
        }

        void m_comboBoxCharsetSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the charset box in UpdateControls is not written back, as m_isFocus is
            // false then.
            try
            {
                if (!m_isFocus)
                {
                    return;
                }
                // With several files selected, all of them receive the same charset.
                Charset charset = m_comboBoxCharsetSource.SelectedCharset;
                foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                {
                    dataFileInfo.ImportSetting.SourceFileCharset = charset;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 提供数据查看和编辑功能的按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_uiButtonProperty_Click(object sender, EventArgs e)
        {
            // Opens the shell "properties" dialog for the first file's source path only. Any
            // exception is silently ignored, and the call's return value is not checked.
            try
            {
                SHELLEXCUTEINFO lpExeType = new SHELLEXCUTEINFO();
                // ShellExecuteEx requires cbSize to equal the marshalled size of the structure.
                lpExeType.cbSize = Marshal.SizeOf(lpExeType);
                lpExeType.lpVerb = "properties";
                lpExeType.lpFile = m_dataFileInfos[0].ImportSetting.SourceFilePath;
                lpExeType.nShow = 5;
                lpExeType.fMask = 0x0010000C;
                ShellExecuteExW(ref lpExeType);
                return;
            }
            catch
            { 
            }
        }
        /// <summary>
        /// 常规导入面板上的目标数据集改变时响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_uiTextBoxTargetName_TextChanged(object sender, EventArgs e)
        {
            //增加提示
            error.SetIconAlignment(m_uiTextBoxTargetName, ErrorIconAlignment.MiddleLeft);
            // Each text change first clears any earlier message. A warning comes back only when
            // the checks below substitute a name.
            error.SetError(m_uiTextBoxTargetName, "");
            // Only user typing is checked and stored. Programmatic Text assignments from
            // UpdateControls or LostFocus happen without focus and are skipped.
            if (m_uiTextBoxTargetName.Focused)
            {
                try
                {
                    string textValue = m_uiTextBoxTargetName.Text;
                    Datasource datasource = m_uiComboBoxDatasource.SelectedDatasource;
                    // Without a datasource the typed text is used unchanged. In None mode a typed
                    // name that is already taken is replaced. For example, typing an existing
                    // dataset's name makes GetAvailableDatasetName return a different name; the
                    // warning shows both names, and the returned name is the one stored.
                    string newValue = datasource != null ? datasource.Datasets.GetAvailableDatasetName(textValue) : textValue;
                    if (!newValue.Equals(textValue) && m_uiComboBoxImportMode.SelectedImportMode == ImportMode.None)
                    {
                        error.SetError(m_uiTextBoxTargetName, string.Format(ConversionResources.String_TargetNameError, textValue, newValue));
                        textValue = newValue;
                    }
                    // In the other import modes an existing name is accepted, but an empty one is
                    // not. The first file's current target name is kept instead and reported in
                    // the warning.
                    if (m_uiComboBoxImportMode.SelectedImportMode != ImportMode.None && string.IsNullOrEmpty(textValue))
                    {
                        textValue = m_dataFileInfos[0].ImportSetting.TargetDatasetName;
                        error.SetError(m_uiTextBoxTargetName, string.Format(ConversionResources.String_TargetNameError, "", textValue));
                    }
                    // Every selected file receives the same target name, which may be the
                    // substituted one rather than the visible text.
                    foreach (DataFileInfo dataFileInfo in m_dataFileInfos)
                    {
                        dataFileInfo.ImportSetting.TargetDatasetName = textValue;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        /// <summary>
        /// 目标数据集失去焦点时响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_uiTextBoxTargetName_LostFocus(object sender, EventArgs e)
        {
            // Acts only when TextChanged left a warning, and makes the box display the name that
            // was actually stored. In None mode it recomputes the available name from the current
            // text; otherwise it restores the first file's target name. Because the box no longer
            // has focus, this assignment does not trigger another store.
            if (!error.GetError(m_uiTextBoxTargetName).Equals(string.Empty))
            {
                if (m_uiComboBoxImportMode.SelectedImportMode == ImportMode.None)
                {
                    Datasource datasource = m_uiComboBoxDatasource.SelectedDatasource;
                    string name = datasource.Datasets.GetAvailableDatasetName(m_uiTextBoxTargetName.Text);
                    m_uiTextBoxTargetName.Text = name;
                }
                else
                {
                    m_uiTextBoxTargetName.Text = m_dataFileInfos[0].ImportSetting.TargetDatasetName;
                }
            }
        }
        #endregion 事件处理，结束
        #region 结构体（解决提供数据查看和编辑功能的按钮的问题）
        /// <summary>
        /// The field order, types and LPWStr marshalling follow the Win32 SHELLEXECUTEINFOW layout,
        /// because the struct is passed by reference to ShellExecuteExW. Reordering or retyping
        /// fields would corrupt the call.
        /// </summary>
        struct SHELLEXCUTEINFO
        {
            public int cbSize;                          // Specifies the size. nShow 
            public uint fMask;                          // Specifies flags indicating client's valid data. 
            public IntPtr HwND;                         //Specifies the parent window. Is the root window of the display if not specified. 
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpVerb;                       // Specifies the verb. 
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpFile;                       // Specifies the filename. 
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpParams;                     //Specifies the list of program parameters. 
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpDir;                        //Specifies the client's working directory. 
            public int nShow;                           //Criterion for displaying the application window. 
            public IntPtr hInsApp;                      //Program instance returned with the client.
            public IntPtr lpIDList;                     //The association list. IntPtr is sophisticated from the client and is returned by the API. 
            [MarshalAs(UnmanagedType.LPWStr)]
            public string lpClass;                      //Type names associated. 
            public IntPtr hKeyClass;                    //Handle of the type key. 
            public uint dwHotKey;                       
            public IntPtr hIcon;                        //Application icons returned by the client 
            public IntPtr hProcess;                     //Handle of the sophisticated process returned by the client. 
        }

        #endregion 结构体，结束

        #region 外部函数（解决提供数据查看和编辑功能的按钮的问题）
        /// <summary>
        /// The W entry point expects UTF-16 strings, which matches the LPWStr fields of the
        /// structure.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecuteExW")]
        private static extern bool ShellExecuteExW(ref SHELLEXCUTEINFO ifExecInfo);
        #endregion 外部函数，结束
    }
}
