namespace SuperMap.Desktop
{
    partial class _FormTabularToExcel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.m_labelpath = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxWithButton = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxName = new SuperMap.Desktop.UI.UITextBox();
            this.m_checkBoxSelectedSave = new SuperMap.Desktop.UI.UICheckBox();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_errorProviderfilepath = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderfilepath)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelpath
            // 
            this.m_labelpath.AutoSize = true;
            this.m_labelpath.BackColor = System.Drawing.Color.Transparent;
            this.m_labelpath.Location = new System.Drawing.Point(14, 53);
            this.m_labelpath.Name = "m_labelpath";
            this.m_labelpath.Size = new System.Drawing.Size(29, 12);
            this.m_labelpath.TabIndex = 3;
            this.m_labelpath.Text = "Path";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(121, 109);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(202, 109);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_textBoxWithButton
            // 
            this.m_textBoxWithButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxWithButton.Description = "";
            this.m_textBoxWithButton.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Save;
            this.m_textBoxWithButton.Filter = "";
            this.m_textBoxWithButton.InitialDirectory = null;
            this.m_textBoxWithButton.Location = new System.Drawing.Point(71, 49);
            this.m_textBoxWithButton.MultiSelect = false;
            this.m_textBoxWithButton.Name = "m_textBoxWithButton";
            this.m_textBoxWithButton.Size = new System.Drawing.Size(206, 21);
            this.m_textBoxWithButton.TabIndex = 4;
            this.m_textBoxWithButton.Title = "保存";
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(14, 25);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(53, 12);
            this.m_labelName.TabIndex = 1;
            this.m_labelName.Text = "FileName";
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Location = new System.Drawing.Point(71, 22);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(206, 21);
            this.m_textBoxName.TabIndex = 2;
            this.m_textBoxName.TextChanged += new System.EventHandler(this.m_textBoxName_TextChanged);
            // 
            // m_checkBoxSelectedSave
            // 
            this.m_checkBoxSelectedSave.AutoSize = true;
            this.m_checkBoxSelectedSave.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSelectedSave.Location = new System.Drawing.Point(16, 85);
            this.m_checkBoxSelectedSave.Name = "m_checkBoxSelectedSave";
            this.m_checkBoxSelectedSave.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxSelectedSave.TabIndex = 5;
            this.m_checkBoxSelectedSave.Text = "SelectedSave";
            this.m_checkBoxSelectedSave.UseVisualStyleBackColor = false;
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // m_errorProviderfilepath
            // 
            this.m_errorProviderfilepath.ContainerControl = this;
            // 
            // _FormTabularToExcel
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(298, 144);
            this.Controls.Add(this.m_checkBoxSelectedSave);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_textBoxWithButton);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelpath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTabularToExcel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormTabularToExcel";
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProviderfilepath)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelpath;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxWithButton;
        private SuperMap.Desktop.UI.UILabel m_labelName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSelectedSave;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private System.Windows.Forms.ErrorProvider m_errorProviderfilepath;
    }
}
