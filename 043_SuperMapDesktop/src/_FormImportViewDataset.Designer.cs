namespace SuperMap.Desktop
{
    partial class _FormImportViewDataset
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDirection = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDirection = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxPicth = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_comboBoxDistance = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelPitch = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDistance = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxName = new SuperMap.Desktop.UI.ComboBoxField();
            this.m_labelName = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 16);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(89, 13);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 42);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(89, 39);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDirection
            // 
            this.m_labelDirection.AutoSize = true;
            this.m_labelDirection.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDirection.Location = new System.Drawing.Point(12, 94);
            this.m_labelDirection.Name = "m_labelDirection";
            this.m_labelDirection.Size = new System.Drawing.Size(65, 12);
            this.m_labelDirection.TabIndex = 6;
            this.m_labelDirection.Text = "Direction:";
            // 
            // m_comboBoxDirection
            // 
            this.m_comboBoxDirection.FormattingEnabled = true;
            this.m_comboBoxDirection.Location = new System.Drawing.Point(89, 91);
            this.m_comboBoxDirection.Name = "m_comboBoxDirection";
            this.m_comboBoxDirection.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxDirection.TabIndex = 7;
            this.m_comboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDirection_SelectedIndexChanged);
            this.m_comboBoxDirection.TextChanged += new System.EventHandler(this.m_comboBoxDirection_TextChanged);
            this.m_comboBoxDirection.LostFocus += new System.EventHandler(this.m_comboBoxDirection_LostFocus);
            // 
            // m_comboBoxPicth
            // 
            this.m_comboBoxPicth.FormattingEnabled = true;
            this.m_comboBoxPicth.Location = new System.Drawing.Point(89, 117);
            this.m_comboBoxPicth.Name = "m_comboBoxPicth";
            this.m_comboBoxPicth.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxPicth.TabIndex = 9;
            this.m_comboBoxPicth.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPicth_SelectedIndexChanged);
            this.m_comboBoxPicth.LostFocus += new System.EventHandler(this.m_comboBoxPicth_LostFocus);
            // 
            // m_comboBoxDistance
            // 
            this.m_comboBoxDistance.FormattingEnabled = true;
            this.m_comboBoxDistance.Location = new System.Drawing.Point(89, 143);
            this.m_comboBoxDistance.Name = "m_comboBoxDistance";
            this.m_comboBoxDistance.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxDistance.TabIndex = 11;
            this.m_comboBoxDistance.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDistance_SelectedIndexChanged);
            this.m_comboBoxDistance.LostFocus += new System.EventHandler(this.m_comboBoxDistance_LostFocus);
            // 
            // m_labelPitch
            // 
            this.m_labelPitch.AutoSize = true;
            this.m_labelPitch.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPitch.Location = new System.Drawing.Point(12, 120);
            this.m_labelPitch.Name = "m_labelPitch";
            this.m_labelPitch.Size = new System.Drawing.Size(41, 12);
            this.m_labelPitch.TabIndex = 8;
            this.m_labelPitch.Text = "Pitch:";
            // 
            // m_labelDistance
            // 
            this.m_labelDistance.AutoSize = true;
            this.m_labelDistance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDistance.Location = new System.Drawing.Point(12, 146);
            this.m_labelDistance.Name = "m_labelDistance";
            this.m_labelDistance.Size = new System.Drawing.Size(59, 12);
            this.m_labelDistance.TabIndex = 10;
            this.m_labelDistance.Text = "Distance:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(111, 174);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(192, 174);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_comboBoxName
            // 
            this.m_comboBoxName.FormattingEnabled = true;
            this.m_comboBoxName.Location = new System.Drawing.Point(89, 65);
            this.m_comboBoxName.Name = "m_comboBoxName";
            this.m_comboBoxName.Size = new System.Drawing.Size(178, 20);
            this.m_comboBoxName.TabIndex = 5;
            this.m_comboBoxName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxName_SelectedIndexChanged);
            this.m_comboBoxName.LostFocus += new System.EventHandler(this.m_comboBoxName_LostFocus);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelName.Location = new System.Drawing.Point(12, 68);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(65, 12);
            this.m_labelName.TabIndex = 4;
            this.m_labelName.Text = "Direction:";
            // 
            // _FormImportViewDataset
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(276, 206);
            this.Controls.Add(this.m_comboBoxName);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelDistance);
            this.Controls.Add(this.m_labelPitch);
            this.Controls.Add(this.m_comboBoxDistance);
            this.Controls.Add(this.m_comboBoxPicth);
            this.Controls.Add(this.m_comboBoxDirection);
            this.Controls.Add(this.m_labelDirection);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportViewDataset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormImportViewDataset";
            this.Load += new System.EventHandler(this._FormImportViewDataset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDirection;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxDirection;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxPicth;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxDistance;
        private SuperMap.Desktop.UI.UILabel m_labelPitch;
        private SuperMap.Desktop.UI.UILabel m_labelDistance;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.ComboBoxField m_comboBoxName;
        private SuperMap.Desktop.UI.UILabel m_labelName;
    }
}
