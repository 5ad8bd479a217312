/*
 * Dialog that applies one export file type, one overwrite choice and one target folder to a whole
 * batch of export settings at once. Assigning ExportSettingTags runs FillInfo. FillInfo fills the
 * type list with only the file types every setting supports, then presets the controls from the
 * first setting. Each option is guarded by a checkbox that enables its input control. The public
 * properties expose both those checkbox states and the chosen values. OK closes the form only when
 * the path option is off or the typed folder exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI.Conversion;
using System.IO;

namespace SuperMap.Desktop
{
    // 为统一设置提供窗体
    internal partial class _FormGiveSameValue : UIForm
    {
        /// <summary>
        /// Settings the dialog fills from; null until a non-null array is assigned through
        /// ExportSettingTags.
        /// </summary>
        private _ExportSettingTag[] m_exportSettingTags;
        /// <summary>
        /// 获取、设置导出设置类
        /// </summary>
        public _ExportSettingTag[] ExportSettingTags
        {
            get
            {
                return m_exportSettingTags;
            }
            // Assigning null, or the same array again, is ignored. FillInfo therefore runs only
            // for a new non-null array, and not when elements of the current array change.
            set
            {
                if (m_exportSettingTags != value)
                {
                    if (value != null)
                    {
                        m_exportSettingTags = value;
                        FillInfo();
                    }
                }
            }
        }

        /// <summary>
        /// 获取是否覆盖
        /// </summary>
        public bool IsOverWrite
        {
            get
            {
                // Reflects only the "yes" radio, so it returns false when neither radio is
                // checked, as well as when "no" is.
                return m_radioOverWrite.Checked;
            }
        }

        /// <summary>
        /// 获取是否允许修改是否覆盖设置
        /// </summary>
        public bool AllowModifyOverWrite
        {
            get
            {
                return m_checkBoxOverWrite.Checked;
            }
        }

        /// <summary>
        /// 获取是否允许修改目标文件类型
        /// </summary>
        public bool AllowModifyFileType
        {
            get
            {
                // Combines the checkbox with the combo box's enabled state. The checkbox handler
                // keeps the two in step, so this normally follows the checkbox.
                return m_comboBoxExportType.Enabled && m_checkBoxExportType.Checked;
            }
        }

        /// <summary>
        /// 获取是否允许修改目标文件路径
        /// </summary>
        public bool AllowModifyTargetPath
        {
            get
            {
                return m_checkBoxExportPath.Checked;
            }
        }

        /// <summary>
        /// 获取目标文件路径
        /// </summary>
        public string TargetPath
        {
            get
            {
                // Returns the text as typed, whatever the state of the path checkbox; only the OK
                // handler checks that it names an existing directory.
                return m_textBoxWithButtonPath.Text;
            }
        }

        /// <summary>
        /// 获取目标文件类型
        /// </summary>
        public FileType FileType
        {
            get
            {
                // Stays None when nothing is selected or the selected item cannot be read. A
                // failure is logged, not thrown.
                FileType fileType = FileType.None;
                try
                {
                    if (m_comboBoxExportType.SelectedIndex != -1)
                    {
                        ComboBoxItem comboBoxItem = m_comboBoxExportType.SelectedItem as ComboBoxItem;
                        // Combo box items carry their FileType in Data, as FillInfo stores them.
                        fileType = (FileType)comboBoxItem.Data;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);     
                }
                return fileType;
            }
        }

        public _FormGiveSameValue()
        {
            // InitializeComponent must run first so the controls exist. The path box then becomes
            // a folder picker, and every dependent input starts disabled until its checkbox is
            // ticked.
            InitializeComponent();
            m_textBoxWithButtonPath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderBrowser;
            m_textBoxWithButtonPath.Enabled = false;
            m_comboBoxExportType.Enabled = false;
            m_radioNotOver.Enabled = false;
            m_radioOverWrite.Enabled = false;
            this.Load += new EventHandler(_FormGiveSameValue_Load);
            this.m_checkBoxExportPath.CheckedChanged += new System.EventHandler(this.m_checkBoxExportPath_CheckedChanged);
            this.m_checkBoxExportType.CheckedChanged += new System.EventHandler(this.m_checkBoxExportType_CheckedChanged);
            this.m_checkBoxOverWrite.CheckedChanged += new System.EventHandler(this.m_checkBoxOverWrite_CheckedChanged);
            this.m_buttonCertain.Click += new System.EventHandler(m_buttonCertain_Click);
        }

        private void _FormGiveSameValue_Load(object sender, EventArgs e)
        {
            // Localized captions replace the designer's placeholder texts when the form loads.
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            try
            {
                this.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_FormText;
                m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
                m_buttonCertain.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
                m_checkBoxOverWrite.Text = SuperMap.Desktop.Properties.ConversionResources.String_Label_OverWrite;
                m_radioNotOver.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_RadioNo;
                m_radioOverWrite.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_RadioYes;
                m_checkBoxExportPath.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_CheckBoxExportPath;
                m_checkBoxExportType.Text = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_CheckBoxExportType;
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 是否允许覆盖
        private void m_checkBoxOverWrite_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios follow the overwrite checkbox, so the yes/no choice can be changed only
            // while it is ticked.
            if (this.m_checkBoxOverWrite.Checked)
            {
                m_radioNotOver.Enabled = true;
                m_radioOverWrite.Enabled = true;
            }
            else
            {
                m_radioNotOver.Enabled = false;
                m_radioOverWrite.Enabled = false;
            }
        }

        // 是否修改导出文件类型
        private void m_checkBoxExportType_CheckedChanged(object sender, EventArgs e)
        {
            // The type list can be changed only while its checkbox is ticked.
            if (this.m_checkBoxExportType.Checked)
            {
                m_comboBoxExportType.Enabled = true;
            }
            else
            {
                m_comboBoxExportType.Enabled = false;
            }
        }

        // 是否修改目标文件路径
        private void m_checkBoxExportPath_CheckedChanged(object sender, EventArgs e)
        {
            // The folder box can be edited only while the path checkbox is ticked.
            if (this.m_checkBoxExportPath.Checked)
            {
                m_textBoxWithButtonPath.Enabled = true;
            }
            else
            {
                m_textBoxWithButtonPath.Enabled = false;
            }
        }

        // 点击确定
        private void m_buttonCertain_Click(object sender, EventArgs e)
        {
            try
            {
                // Without the path option the dialog accepts at once. With it, the text must name
                // an existing directory. Otherwise a message is shown and DialogResult stays
                // unset, so the form stays open for correction.
                if (m_checkBoxExportPath.Checked)
                {
                    string path=m_textBoxWithButtonPath.Text;
                    if (Directory.Exists(path))
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        string strMessage = SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_Message + "\n" + SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_MessageTwo;
                        MessageBox.Show(strMessage, SuperMap.Desktop.Properties.ConversionResources.String_FormGiveSameValue_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        // 填充数据
        private void FillInfo()
        {
            try
            {
                // Builds one list of supported file types per setting, intersects the lists, fills
                // the combo box with the result, then presets the controls from the first setting.
                Dataset dataset = null;
                int tagCount = m_exportSettingTags.Length;
                // 保存支持的类型
                List<FileType>[] fileTypeLists = new List<FileType>[tagCount];
                for (int i = 0; i < tagCount; i++)
                {
                    List<FileType> fileTypeList = new List<FileType>();
                    try
                    {
                        // If reading a setting throws, the error is logged and that setting keeps
                        // whatever was added so far, possibly nothing. An empty list for any
                        // setting empties the whole intersection.
                        FileType[] fileTypes = m_exportSettingTags[i].ExportSetting.GetSupportedFileType();
                        foreach (FileType fileType in fileTypes)
                        {
                            fileTypeList.Add(fileType);
                        }
                        dataset = m_exportSettingTags[i].ExportSetting.SourceData as Dataset;
                        if (dataset != null)
                        {
                            // SDB is added only for the dataset types listed here, two of which
                            // are compared by raw numeric value. Other dataset types and sources
                            // that are not datasets get no SDB entry.
                            if (dataset.Type == DatasetType.Line || dataset.Type == DatasetType.Region ||
                                dataset.Type == DatasetType.Point || dataset.Type == DatasetType.Tabular ||
                                (int)dataset.Type == 149 || dataset.Type == DatasetType.PointZ ||
                                dataset.Type == DatasetType.LineZ || dataset.Type == DatasetType.RegionZ ||
                                dataset.Type == DatasetType.Text || dataset.Type == DatasetType.Network ||
                                (int)dataset.Type == 205 || dataset.Type == DatasetType.LineM)
                            {
                                fileTypeList.Add(FileType.SDB);
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
                    }
                    // Every slot is filled even after a failure, so the intersection below never
                    // meets a null list.
                    fileTypeLists[i] = fileTypeList;
                }

                List<FileType> setList = new List<FileType>();
                bool supportedByAll;
                // A type from the first list is kept only if every list contains it, so the result
                // keeps the first list's order. Example: {A,B,C} and {B,C,D} give {B,C}. With an
                // empty settings array, reading fileTypeLists[0] throws and the outer catch logs
                // it.
                foreach (FileType fileType in fileTypeLists[0])
                {
                    supportedByAll = true;
                    foreach (List<FileType> fileTypeList in fileTypeLists)
                    {
                        if (!fileTypeList.Contains(fileType))
                        {
                            supportedByAll = false;
                            break;
                        }
                    }
                    if (supportedByAll)
                    {
                        setList.Add(fileType);
                    }
                }

                m_comboBoxExportType.Items.Clear();
                ComboBoxItem comboBoxItem;
                foreach (FileType fileType in setList)
                {
                    // Types with an empty description are left out, so the combo box can hold
                    // fewer items than the intersection.
                    if (!DataFileTypeInfo.GetFileTypeDescription(fileType).Equals(string.Empty))
                    {
                        comboBoxItem = new ComboBoxItem();
                        comboBoxItem.Name = DataFileTypeInfo.GetFileTypeDescription(fileType);
                        comboBoxItem.Data = fileType;
                        m_comboBoxExportType.Items.Add(comboBoxItem);
                    }
                }
                // The type checkbox is usable only when at least one common, described type
                // exists.
                m_checkBoxExportType.Enabled = m_comboBoxExportType.Items.Count > 0;

                FileType type = FileType.None;
                // Presets come from the first setting alone, and only when the list has items;
                // otherwise type stays None.
                if (m_comboBoxExportType.Items.Count > 0)
                {
                    type = m_exportSettingTags[0].ExportSetting.TargetFileType;
                    m_radioNotOver.Checked = !m_exportSettingTags[0].ExportSetting.IsOverwrite;
                    m_radioOverWrite.Checked = m_exportSettingTags[0].ExportSetting.IsOverwrite;
                    string pathString = m_exportSettingTags[0].ExportSetting.TargetFilePath;
                    // Only the directory part of the first target path is shown. A path without a
                    // directory part leaves the text box as it was.
                    string dir = Path.GetDirectoryName(pathString);
                    if (!string.IsNullOrEmpty(dir))
                    {
                        m_textBoxWithButtonPath.Text = dir;
                    }
                }
                // The first setting's target type is selected when it is in the list. Otherwise
                // the first item is selected. Example: items {B,C} with target C select C, while
                // target A selects B.
                if (setList.Contains(type))
                {
                    if (!DataFileTypeInfo.GetFileTypeDescription(type).Equals(string.Empty))
                    {
                        comboBoxItem = null;
                        FileType newType;
                        foreach (var item in m_comboBoxExportType.Items)
                        {
                            comboBoxItem = item as ComboBoxItem;
                            newType = (FileType)comboBoxItem.Data;
                            if (newType == type)
                            {
                                m_comboBoxExportType.SelectedItem = item;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The target type is common but has no description, so it has no item of
                        // its own and the first item is chosen instead.
                        if (m_comboBoxExportType.Items.Count > 0)
                        {
                            m_comboBoxExportType.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    if (m_comboBoxExportType.Items.Count > 0)
                    {
                        m_comboBoxExportType.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
    }
}
