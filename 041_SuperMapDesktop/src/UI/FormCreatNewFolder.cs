/*
 * Modal dialog that asks for a folder name and creates that folder under a directory the caller
 * supplies. The caller sets RootPath before showing the dialog. The Create button stays disabled
 * until the name box holds text. Clicking it runs CreatFolder, which checks the root's visible
 * subfolders for an exact name match. A duplicate is reported in a message box; otherwise the
 * folder is created. AddFolder and IsCreat are filled, and the dialog closes with OK, only when
 * creation is confirmed; Cancel or Escape closes it with Cancel.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 用于建立新建文件夹
    /// </summary>
    internal class FormCreatNewFolder : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Parent directory for the new folder. It is empty until RootPath is set, and CreatFolder
        /// does nothing if this directory does not exist.
        /// </summary>
        private string m_rootPath;
        /// <summary>
        /// Becomes true only after CreatFolder confirms the new directory exists; nothing sets it
        /// back to false afterwards.
        /// </summary>
        private bool m_isCreat;
        /// <summary>
        /// Name of the folder just created, as typed by the user, not its full path.
        /// </summary>
        private string m_addFolder;

        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelFolderName;
        private UITextBox m_textBoxFolderName;
        private UIButton m_buttonCreat;
        private UIButton m_buttonCancel;

        /// <summary>
        /// 用于设置新建文件的目录
        /// </summary>
        public string RootPath
        {
            // Write-only. It must be set before Create is clicked; otherwise the empty default
            // fails the Directory.Exists test and no folder is made.
            set
            {
                this.m_rootPath = value;
            }
        }
        /// <summary>
        /// 用于判断是否新建文件夹
        /// </summary>
        public bool IsCreat
        {
            get
            {
                return this.m_isCreat;
            }
        }
        /// <summary>
        /// 获取新建文件夹的名称
        /// 防止重名的文件夹
        /// </summary>
        public string AddFolder
        {
            get
            {
                return this.m_addFolder;
            }
        }

        public FormCreatNewFolder()
        {
            InitializeComponent();
            this.InitializeResource();
            this.m_isCreat = false;
            this.m_rootPath = string.Empty;
            this.m_addFolder = string.Empty;
        }

        private void InitializeResource()
        {
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_CreateFolder;
            this.m_labelFolderName.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_Name;
            this.m_buttonCancel.Text = Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonCreat.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Button_Creat;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starts disabled because the name box is empty on load; the text box's TextChanged
            // handler enables it once text is typed.
            this.m_buttonCreat.Enabled = false;
        }

        private void m_buttonCreat_Click(object sender, EventArgs e)
        {
            // CreatFolder reports success only through m_isCreat. When it stays false (duplicate
            // name, missing root or a swallowed exception), the dialog stays open so the user can
            // try another name.
            this.CreatFolder();
            if (this.m_isCreat)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        private void CreatFolder()
        {
            try
            {
                if (this.m_rootPath != null && Directory.Exists(this.m_rootPath))
                {
                    // Only immediate subdirectories are listed, and hidden ones are skipped below,
                    // so the duplicate check covers just the visible children of the root.
                    string[] folderPaths = Directory.GetDirectories(this.m_rootPath);
                    bool isExist = false;
                    if (folderPaths != null && folderPaths.Length > 0)
                    {
                        foreach (string folerPath in folderPaths)
                        {
                            DirectoryInfo foldInfo = new DirectoryInfo(folerPath);
                            if ((foldInfo.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                            {
                                string filerName = Path.GetFileName(folerPath);
                                // Plain string equality, so the match is case-sensitive: "Data"
                                // and "data" count as different names here.
                                if (filerName == this.m_textBoxFolderName.Text)
                                {
                                    isExist = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (isExist) 
                    {
                        string info = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_FolderIsExist,this.m_textBoxFolderName.Text);
                        MessageBox.Show(info);
                    }
                    else
                    {
                        // Example: root C:\maps and name roads give C:\maps\roads on Windows.
                        string filerPath = this.m_rootPath + Path.DirectorySeparatorChar + this.m_textBoxFolderName.Text;
                        Directory.CreateDirectory(filerPath);
                        // Existence is checked again before success is recorded, so the flags are
                        // set only when the directory is really there.
                        if (Directory.Exists(filerPath))
                        {
                            this.m_addFolder = this.m_textBoxFolderName.Text;
                            this.m_isCreat = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves IsCreat false and AddFolder empty, so the caller sees no folder was
            // added.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void m_textBoxFolderName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any non-empty text enables Create, including a name made only of spaces. Whether
                // the name is usable is left to Directory.CreateDirectory, whose exceptions
                // CreatFolder swallows.
                if (this.m_textBoxFolderName.Text != null && this.m_textBoxFolderName.Text != string.Empty && this.m_textBoxFolderName.Text.Length > 0)
                {
                    this.m_buttonCreat.Enabled = true;
                }
                else 
                {
                    this.m_buttonCreat.Enabled = false;
                }
                
            }
            catch 
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the label, name box and two buttons. Create is the form's AcceptButton and Cancel
        /// its CancelButton, so Enter and Escape map to them.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFolderName = new UILabel();
            this.m_textBoxFolderName = new UITextBox();
            this.m_buttonCreat = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.SuspendLayout();
            this.m_labelFolderName.AutoSize = true;
            this.m_labelFolderName.Location = new System.Drawing.Point(12, 15);
            this.m_labelFolderName.Name = "m_labelFolderName";
            this.m_labelFolderName.Size = new System.Drawing.Size(71, 12);
            this.m_labelFolderName.TabIndex = 0;
            this.m_labelFolderName.Text = "FolderName:";
            this.m_textBoxFolderName.Location = new System.Drawing.Point(109, 12);
            this.m_textBoxFolderName.Name = "m_textBoxFolderName";
            this.m_textBoxFolderName.Size = new System.Drawing.Size(222, 21);
            this.m_textBoxFolderName.TabIndex = 1;
            this.m_textBoxFolderName.TextChanged += new System.EventHandler(this.m_textBoxFolderName_TextChanged);
            this.m_buttonCreat.Location = new System.Drawing.Point(175, 39);
            this.m_buttonCreat.Name = "m_buttonCreat";
            this.m_buttonCreat.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCreat.TabIndex = 2;
            this.m_buttonCreat.Text = "Creat";
            this.m_buttonCreat.UseVisualStyleBackColor = true;
            this.m_buttonCreat.Click += new System.EventHandler(this.m_buttonCreat_Click);
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(256, 39);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            this.AcceptButton = this.m_buttonCreat;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(343, 74);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCreat);
            this.Controls.Add(this.m_textBoxFolderName);
            this.Controls.Add(this.m_labelFolderName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreatNewFolder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CreatNewFolder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
