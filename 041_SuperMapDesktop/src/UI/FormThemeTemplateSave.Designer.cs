using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    internal class FormThemeTemplateSave : UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelDescription;
        private UILabel m_labelName;
        private UILabel m_labelLocation;
        private UITextBox m_textBoxName;
        private UIComboBox m_comboBoxLocation;
        private UIButton m_buttonNewFolder;
        private UIButton m_buttonAdd;
        private UIButton m_buttonCancel;
        private string m_rootFolderName;//根目录名称
        private string m_rootPath;//根目录路径
        private string m_addTemplateName;//添加模板名称
        private string m_addLocation;//查找路径
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLocation = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxLocation = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonNewFolder = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(12, 9);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
            this.m_labelDescription.TabIndex = 0;
            this.m_labelDescription.Text = "Description:";
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new System.Drawing.Point(12, 57);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 1;
            this.m_labelName.Text = "Name:";
            // 
            // m_labelLocation
            // 
            this.m_labelLocation.AutoSize = true;
            this.m_labelLocation.Location = new System.Drawing.Point(12, 86);
            this.m_labelLocation.Name = "m_labelLocation";
            this.m_labelLocation.Size = new System.Drawing.Size(59, 12);
            this.m_labelLocation.TabIndex = 2;
            this.m_labelLocation.Text = "Location:";
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new System.Drawing.Point(97, 54);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(316, 21);
            this.m_textBoxName.TabIndex = 3;
            // 
            // m_comboBoxLocation
            // 
            this.m_comboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLocation.FormattingEnabled = true;
            this.m_comboBoxLocation.Location = new System.Drawing.Point(97, 83);
            this.m_comboBoxLocation.Name = "m_comboBoxLocation";
            this.m_comboBoxLocation.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxLocation.TabIndex = 4;
            this.m_comboBoxLocation.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLocation_SelectedIndexChanged);
            // 
            // m_buttonNewFolder
            // 
            this.m_buttonNewFolder.Location = new System.Drawing.Point(305, 81);
            this.m_buttonNewFolder.Name = "m_buttonNewFolder";
            this.m_buttonNewFolder.Size = new System.Drawing.Size(108, 23);
            this.m_buttonNewFolder.TabIndex = 5;
            this.m_buttonNewFolder.Text = "NewFolder";
            this.m_buttonNewFolder.UseVisualStyleBackColor = true;
            this.m_buttonNewFolder.Click += new System.EventHandler(this.m_buttonNewFolder_Click);
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(191, 110);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(108, 23);
            this.m_buttonAdd.TabIndex = 6;
            this.m_buttonAdd.Text = "Save";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            this.m_buttonAdd.Click += new System.EventHandler(this.m_buttonAdd_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(305, 110);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(108, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // FormThemeTemplateSave
            // 
            this.AcceptButton = this.m_buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(425, 142);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_buttonNewFolder);
            this.Controls.Add(this.m_comboBoxLocation);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_labelLocation);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_labelDescription);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormThemeTemplateSave";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SaveThemeTemplate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// 根目录名称
        /// </summary>
        public string RootFolderName
        {
            get
            {
                return m_rootFolderName;
            }
            set
            {
                if (value != null)
                {
                    m_rootFolderName = value;
                }
            }
        }
        /// <summary>
        /// 根目录路径
        /// </summary>
        public string RootPath
        {
            get
            {
                return m_rootPath;
            }
            set
            {
                if (value != null)
                {
                    m_rootPath = value;
                }
            }
        }
        /// <summary>
        /// 添加模板名称(如果为空，界面上显示模板的文件名称)
        /// </summary>
        public string AddTemplateName
        {
            get
            {
                return m_addTemplateName;
            }
            set
            {
                if (value != null)
                {
                    m_addTemplateName = value;
                }
            }
        }
        /// <summary>
        /// 要查找的父目录
        /// </summary>
        public string AddLocation
        {
            get
            {
                return m_addLocation;
            }
            set
            {
                if (value != null)
                {
                    m_addLocation = value;
                }
            }
        }
        /// <summary>
        /// 设置对象的左上角描述信息标签
        /// </summary>
        public string Description
        {
            set
            {
                if (value != null)
                {
                    m_labelDescription.Text = value;
                }
            }
        }
        /// <summary>
        /// 对话框窗体的标题栏文本
        /// </summary>
        public new string Text
        {
            set
            {
                if (value != null)
                {
                    base.Text = value;
                }
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormThemeTemplateSave()
        {
           
            InitializeComponent();
            InitializeResource();
        }
        #region 初始化
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResource()
        {
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveThemeTemplate;
            this.m_labelDescription.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_SaveThemeTemplateDescription;
            this.m_labelLocation.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_CreatePosition;
            this.m_labelName.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Label_Name;
            this.m_buttonAdd.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Save;
            this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            this.m_buttonNewFolder.Text = SuperMap.Desktop.Properties.CoreResources.String_NewFolder;
        }
        /// <summary>
        /// 窗体显示事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.m_addTemplateName != null && this.m_addTemplateName != string.Empty)
            {
                m_textBoxName.Text = m_addTemplateName;
            }
            FillCombobox();
        }
        /// <summary>
        /// 把文件夹中的目录信息加入到加载目录中
        /// </summary>
        private void FillCombobox()
        {
            try
            {
                if (m_rootPath != null && System.IO.Directory.Exists(m_rootPath))
                {
                    string[] tempPath = System.IO.Directory.GetDirectories(m_rootPath);
                    if (m_rootFolderName != null)
                    {
                        this.m_comboBoxLocation.Items.Add(m_rootFolderName);
                        if (tempPath != null && tempPath.Length > 0)
                        {
                            foreach (string path in tempPath)
                            {
                                #region 在界面的路径显示中不显示文件夹隐藏属性下显示的文件路径
                                System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(path);
                                if ((dir.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                                {
                                    string templatePath = System.IO.Path.GetFileName(path);
                                    templatePath = "  " + templatePath;
                                    this.m_comboBoxLocation.Items.Add(templatePath);
                                }
                                #endregion
                            }
                        }
                        this.m_comboBoxLocation.SelectedIndex = 0;
                    }
                }
            }
            catch (System.Exception)
            {

            }
        }
        #endregion
        /// <summary>
        /// 查找组合框查找文件位置变化的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.m_addLocation = string.Empty;
                if (this.m_comboBoxLocation.SelectedIndex > 0)
                {
                    string selectedString = m_comboBoxLocation.Text.Trim();
                    this.m_addLocation = selectedString;
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 新建文件夹按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonNewFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FormCreatNewFolder newForm = new FormCreatNewFolder();
                newForm.RootPath = this.m_rootPath;
                newForm.ShowDialog();
                if (newForm.IsCreat && newForm.AddFolder != string.Empty)
                {
                    string folderName = "  " + newForm.AddFolder;
                    int index = this.m_comboBoxLocation.Items.Add(folderName);
                    m_comboBoxLocation.SelectedIndex = index;
                }             
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            this.m_addTemplateName = m_textBoxName.Text;
            if (AddThemeTemplate())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// 添加模块
        /// </summary>
        /// <returns></returns>
        private bool AddThemeTemplate()
        {
            bool result = true;
            try
            {
                if (this.m_addLocation == string.Empty)
                {
                    string path = this.m_rootPath;
                    //文件是否存在，如果存在提示是否覆盖模板
                    if (!FileIsExist(path))
                    {
                        result = false;
                        return result;
                    }
                }
                else
                {
                    string path = this.m_rootPath + System.IO.Path.DirectorySeparatorChar + this.m_addLocation;
                    if (!FileIsExist(path))
                    {  
                        result = false;
                        return result;
                    }
                }
            }
            catch (System.Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// 用于判断是否存在同名的文件
        /// 如果存在同名的文件则提示用户是否要覆盖同名文件
        /// </summary>
        /// <param name="path">要判断的文件路径</param>
        /// <returns></returns>
        private bool FileIsExist(string path)
        {
            bool result = true;
            try
            {
                if (System.IO.Directory.Exists(path))
                {
                    string dir = path + System.IO.Path.DirectorySeparatorChar + this.m_textBoxName.Text + ".xml";
                    if (System.IO.File.Exists(dir))
                    {
                        result = false;
                        string caption = SuperMap.Desktop.UI.Properties.ControlsResources.String_RenameFile_Message;
                        System.Windows.Forms.DialogResult btnResult = System.Windows.Forms.MessageBox.Show(caption, SuperMap.Desktop.UI.Properties.ControlsResources.String_MessageBoxConvert, System.Windows.Forms.MessageBoxButtons.YesNo);
                        if (btnResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            result = true;
                            return result;
                        }
                        else
                        {
                            result = false;
                            return result;
                        }
                    }
                }
            }
            catch (System.Exception)
            {

            }
            return result;
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

    }

}
