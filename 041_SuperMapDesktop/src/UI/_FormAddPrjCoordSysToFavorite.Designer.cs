namespace SuperMap.Desktop.UI
{
    partial class _FormAddPrjCoordSysToFavorite
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UILabel m_labelName;
        private UITextBox m_textBoxFileName;
        private UILabel m_labelCreatePosition;
        private ComboBoxTreeView m_treeViewComboBoxFolder;
        private UIButton m_buttonNewFolder;
        private UIButton m_buttonAddFavorite;
        private UIButton m_buttonCancleAdd;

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
            this.m_labelName = new UILabel();
            this.m_textBoxFileName = new UITextBox();
            this.m_labelCreatePosition = new UILabel();
            this.m_buttonNewFolder = new UIButton();
            this.m_buttonAddFavorite = new UIButton();
            this.m_buttonCancleAdd = new UIButton();
            this.m_treeViewComboBoxFolder = new ComboBoxTreeView();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(12, 15);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(35, 12);
            this.m_labelName.TabIndex = 1;
            this.m_labelName.Text = "Name:";
            // 
            // m_textBoxFileName
            // 
            this.m_textBoxFileName.Location = new System.Drawing.Point(109, 12);
            this.m_textBoxFileName.Name = "m_textBoxFileName";
            this.m_textBoxFileName.Size = new System.Drawing.Size(255, 21);
            this.m_textBoxFileName.TabIndex = 2;
            this.m_textBoxFileName.TextChanged += new System.EventHandler(this.m_textBoxFileName_TextChanged);
            // 
            // m_labelCreatePosition
            // 
            this.m_labelCreatePosition.AutoSize = true;
            this.m_labelCreatePosition.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCreatePosition.Location = new System.Drawing.Point(12, 44);
            this.m_labelCreatePosition.Name = "m_labelCreatePosition";
            this.m_labelCreatePosition.Size = new System.Drawing.Size(95, 12);
            this.m_labelCreatePosition.TabIndex = 3;
            this.m_labelCreatePosition.Text = "CreatePosition:";
            // 
            // m_buttonNewFolder
            // 
            this.m_buttonNewFolder.Location = new System.Drawing.Point(272, 39);
            this.m_buttonNewFolder.Name = "m_buttonNewFolder";
            this.m_buttonNewFolder.Size = new System.Drawing.Size(92, 23);
            this.m_buttonNewFolder.TabIndex = 5;
            this.m_buttonNewFolder.Text = "NewFolder";
            this.m_buttonNewFolder.UseVisualStyleBackColor = true;
            this.m_buttonNewFolder.Click += new System.EventHandler(this.m_buttonNewFolder_Click);
            // 
            // m_buttonAddFavorite
            // 
            this.m_buttonAddFavorite.Location = new System.Drawing.Point(174, 68);
            this.m_buttonAddFavorite.Name = "m_buttonAddFavorite";
            this.m_buttonAddFavorite.Size = new System.Drawing.Size(92, 23);
            this.m_buttonAddFavorite.TabIndex = 6;
            this.m_buttonAddFavorite.Text = "Add";
            this.m_buttonAddFavorite.UseVisualStyleBackColor = true;
            this.m_buttonAddFavorite.Click += new System.EventHandler(this.m_buttonAddFavorite_Click);
            // 
            // m_buttonCancleAdd
            // 
            this.m_buttonCancleAdd.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancleAdd.Location = new System.Drawing.Point(272, 68);
            this.m_buttonCancleAdd.Name = "m_buttonCancleAdd";
            this.m_buttonCancleAdd.Size = new System.Drawing.Size(92, 23);
            this.m_buttonCancleAdd.TabIndex = 7;
            this.m_buttonCancleAdd.Text = "Cancle";
            this.m_buttonCancleAdd.UseVisualStyleBackColor = true;
            this.m_buttonCancleAdd.Click += new System.EventHandler(this.m_buttonCancleAdd_Click);
            // 
            // m_treeViewComboBoxFolder
            // 
            this.m_treeViewComboBoxFolder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_treeViewComboBoxFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_treeViewComboBoxFolder.FormattingEnabled = true;
            this.m_treeViewComboBoxFolder.Location = new System.Drawing.Point(109, 39);
            this.m_treeViewComboBoxFolder.Name = "m_treeViewComboBoxFolder";
            this.m_treeViewComboBoxFolder.Size = new System.Drawing.Size(157, 22);
            this.m_treeViewComboBoxFolder.TabIndex = 4;
            // 
            // _FormAddPrjCoordSysToFavorite
            // 
            this.AcceptButton = this.m_buttonAddFavorite;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancleAdd;
            this.ClientSize = new System.Drawing.Size(376, 105);
            this.Controls.Add(this.m_buttonCancleAdd);
            this.Controls.Add(this.m_buttonAddFavorite);
            this.Controls.Add(this.m_buttonNewFolder);
            this.Controls.Add(this.m_treeViewComboBoxFolder);
            this.Controls.Add(this.m_labelCreatePosition);
            this.Controls.Add(this.m_textBoxFileName);
            this.Controls.Add(this.m_labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(352, 152);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormAddPrjCoordSysToFavorite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddFavorite";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
