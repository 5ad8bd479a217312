/*
 * Dialog for choosing a folder, the image file types to include and whether to search subfolders,
 * keeping the choices in one FileSearchOption exposed through Option. On Load, Initialize creates
 * that object if needed and copies its values into the controls. The OK handler calls SaveOptions
 * to copy the controls back into the same object, then validates it. The dialog closes with OK
 * only when the checks pass.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据视图下添加文件夹或目录窗体。
    /// </summary>
    internal partial class _FormAddImageFolder : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Stays null until the form's Load event runs Initialize. After that it is the single
        /// object that Initialize reads, SaveOptions writes and Option returns.
        /// </summary>
        private FileSearchOption m_option;

        /// <summary>
        /// 构造函数，获取加载图片需要的相关设置信息。
        /// </summary>
        public _FormAddImageFolder()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized resource strings replace the
            // designer's English text.
            ProcessStrings();
            this.CenterToScreen();
            // Replaces the empty Description set by the designer with a localized resource string.
            this.m_textBoxWithButtonDirectory.Description = Properties.DataViewResources.String_Label_ImageFileDirectory;
            this.m_textBoxWithButtonDirectory.FileDialogType = UI.FileDialogType.FolderDialog;
        }

        /// <summary>
        /// 处理窗体上的字符串，以支持资源多语言的实现。
        /// </summary>
        private void ProcessStrings()
        {
            this.Text = Properties.DataViewResources.String_Tooltip_AddFolder;
            this.m_labelDirectory.Text = Properties.DataViewResources.String_Label_ImageFilesDirectory;
            this.m_groupBoxFileTypes.Text = Properties.DataViewResources.String_Label_SupportedFileTypes;
            this.m_uiCheckBoxIMG.Text = Properties.DataViewResources.String_CheckBox_File_IMG;
            this.m_uiCheckBoxTIFF.Text = Properties.DataViewResources.String_CheckBox_File_TIFF;
            this.m_uiCheckBoxJPEG.Text = Properties.DataViewResources.String_CheckBox_File_JPEG;
            this.m_uiCheckBoxPNG.Text = Properties.DataViewResources.String_CheckBox_File_PNG;
            this.m_uiCheckBoxGIF.Text = Properties.DataViewResources.String_CheckBox_File_GIF;
            this.m_uiCheckBoxBMP.Text = Properties.DataViewResources.String_CheckBox_File_BMP;
            this.m_uiCheckBoxSubDir.Text = Properties.DataViewResources.String_CheckBox_SearchSubDirectories;
            this.m_buttonOK.Text = Properties.Resources.String_Button_OK;
            this.m_buttonCancel.Text = Properties.Resources.String_Button_Cancel;
        }

        /// <summary>
        /// 确定按钮。
        /// 确认时需要判断下文件目录是否存在。
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            // Copies the controls into m_option before validating. The option therefore keeps the
            // edited values even when a check fails and the dialog stays open.
            SaveOptions();
            bool canOk = false;
            // Directory.Exists also returns false for a null, empty or invalid path, so a blank
            // directory box ends up here.
            if (!Directory.Exists(m_option.Directory))
            {
                MessageBox.Show(Properties.DataViewResources.String_MSG_DirectoryNotExist, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (m_option.FileTypes == ImageFileTypes.None)
            {
                // Reached only when the directory exists but the saved option reports no selected
                // file type.
                MessageBox.Show(Properties.DataViewResources.String_MSG_FileType_None, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                canOk = true;
            }
            if (canOk)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // Setting None cancels the close, so the modal dialog stays open for the user to
                // correct the input. The OK button has no DialogResult of its own.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #region 属性

        /// <summary>
        /// 用户输入的文件系统搜索选项。
        /// </summary>
        public FileSearchOption Option
        {
            get
            {
                // Returns null if read before the form has loaded, because m_option is first
                // created in Initialize.
                return m_option;
            }
        }
        #endregion

        private void FormFileSearchOption_Load(object sender, EventArgs e)
        {
            this.Initialize();
        }

        /// <summary>
        /// 根据当前的设置初始化界面元素。
        /// </summary>
        private void Initialize()
        {
            // A new option is created only when none exists, so loading again keeps the earlier
            // choices instead of resetting them.
            if (m_option == null)
            {
                m_option = new FileSearchOption();
            }
            this.m_uiCheckBoxIMG.Checked = m_option.GetFileType(ImageFileTypes.IMG);
            this.m_uiCheckBoxTIFF.Checked = m_option.GetFileType(ImageFileTypes.TIFF);
            this.m_uiCheckBoxJPEG.Checked = m_option.GetFileType(ImageFileTypes.JPEG);
            this.m_uiCheckBoxPNG.Checked = m_option.GetFileType(ImageFileTypes.PNG);
            this.m_uiCheckBoxGIF.Checked = m_option.GetFileType(ImageFileTypes.GIF);
            this.m_uiCheckBoxBMP.Checked = m_option.GetFileType(ImageFileTypes.BMP);
            this.m_uiCheckBoxSubDir.Checked = m_option.SearchSubfolder;
            this.m_textBoxWithButtonDirectory.Text = m_option.Directory;
        }
        /// <summary>
        /// 增加默认的过滤
        /// </summary>
        private void AddDefaultFilters()
        {
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the six file-type flags, the subfolder flag and the directory text into m_option.
        /// It relies on Initialize having already created m_option.
        /// </summary>
        void SaveOptions()
        {
            this.m_option.SetFileType(ImageFileTypes.IMG, this.m_uiCheckBoxIMG.Checked);
            this.m_option.SetFileType(ImageFileTypes.BMP, this.m_uiCheckBoxBMP.Checked);
            this.m_option.SetFileType(ImageFileTypes.GIF, this.m_uiCheckBoxGIF.Checked);
            this.m_option.SetFileType(ImageFileTypes.JPEG, this.m_uiCheckBoxJPEG.Checked);
            this.m_option.SetFileType(ImageFileTypes.PNG, this.m_uiCheckBoxPNG.Checked);
            this.m_option.SetFileType(ImageFileTypes.TIFF, this.m_uiCheckBoxTIFF.Checked);
            this.m_option.SearchSubfolder = this.m_uiCheckBoxSubDir.Checked;
            this.m_option.Directory = this.m_textBoxWithButtonDirectory.Text;
        }
    }
}
