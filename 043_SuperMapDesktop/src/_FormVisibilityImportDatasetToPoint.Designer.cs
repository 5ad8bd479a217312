namespace SuperMap.Desktop
{
    partial class _FormVisibilityImportDatasetToPoint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UILabel m_labelFieldRole;

        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

        private SuperMap.Desktop.UI.UIButton m_buttonOK;

        private System.Windows.Forms.PictureBox m_pictureBoxSeparator;

        private SuperMap.Desktop.UI.UILabel m_labelFieldAddHeight;

        private SuperMap.Desktop.UI.UILabel m_labelDataset;

        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;

        private SuperMap.Desktop.UI.UIButton m_buttonExpression;

        private SuperMap.Desktop.UI.UITextBox m_textBoxExpression;

        private SuperMap.Desktop.UI.UILabel m_labelExpression;

        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;

        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFieldAppendHeight;

        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFieldRole;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelFieldRole = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_pictureBoxSeparator = new System.Windows.Forms.PictureBox();
            this.m_labelFieldAddHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonExpression = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxExpression = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxFieldAppendHeight = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFieldRole = new SuperMap.Desktop.UI.UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            this.m_labelFieldRole.AutoSize = true;
            this.m_labelFieldRole.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldRole.Location = new System.Drawing.Point(14, 95);
            this.m_labelFieldRole.Name = "m_labelFieldRole";
            this.m_labelFieldRole.Size = new System.Drawing.Size(35, 12);
            this.m_labelFieldRole.TabIndex = 37;
            this.m_labelFieldRole.Text = "Role:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(249, 157);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(168, 157);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_pictureBoxSeparator
            // 
            this.m_pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBoxSeparator.Location = new System.Drawing.Point(14, 150);
            this.m_pictureBoxSeparator.Name = "m_pictureBoxSeparator";
            this.m_pictureBoxSeparator.Size = new System.Drawing.Size(310, 1);
            this.m_pictureBoxSeparator.TabIndex = 36;
            this.m_pictureBoxSeparator.TabStop = false;
            // 
            // m_labelFieldAddHeight
            // 
            this.m_labelFieldAddHeight.AutoSize = true;
            this.m_labelFieldAddHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldAddHeight.Location = new System.Drawing.Point(14, 68);
            this.m_labelFieldAddHeight.Name = "m_labelFieldAddHeight";
            this.m_labelFieldAddHeight.Size = new System.Drawing.Size(65, 12);
            this.m_labelFieldAddHeight.TabIndex = 35;
            this.m_labelFieldAddHeight.Text = "AddHeight:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(14, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 34;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.AutoDropDownWidth = true;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(116, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(208, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(14, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 33;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_buttonExpression
            // 
            this.m_buttonExpression.Location = new System.Drawing.Point(293, 120);
            this.m_buttonExpression.Name = "m_buttonExpression";
            this.m_buttonExpression.Size = new System.Drawing.Size(31, 21);
            this.m_buttonExpression.TabIndex = 6;
            this.m_buttonExpression.Text = "...";
            this.m_buttonExpression.UseVisualStyleBackColor = true;
            this.m_buttonExpression.Click += new System.EventHandler(this.m_buttonExpression_Click);
            // 
            // m_textBoxExpression
            // 
            this.m_textBoxExpression.Location = new System.Drawing.Point(116, 120);
            this.m_textBoxExpression.Name = "m_textBoxExpression";
            this.m_textBoxExpression.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxExpression.TabIndex = 5;
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpression.Location = new System.Drawing.Point(14, 124);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(47, 12);
            this.m_labelExpression.TabIndex = 39;
            this.m_labelExpression.Text = "Filter:";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.AutoDropDownWidth = true;
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(116, 40);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(208, 22);
            this.m_comboBoxDataset.TabIndex = 2;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_comboBoxFieldAppendHeight
            // 
            this.m_comboBoxFieldAppendHeight.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFieldAppendHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldAppendHeight.FormattingEnabled = true;
            this.m_comboBoxFieldAppendHeight.Location = new System.Drawing.Point(116, 66);
            this.m_comboBoxFieldAppendHeight.Name = "m_comboBoxFieldAppendHeight";
            this.m_comboBoxFieldAppendHeight.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxFieldAppendHeight.TabIndex = 3;
            // 
            // m_comboBoxFieldRole
            // 
            this.m_comboBoxFieldRole.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFieldRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldRole.FormattingEnabled = true;
            this.m_comboBoxFieldRole.Location = new System.Drawing.Point(116, 92);
            this.m_comboBoxFieldRole.Name = "m_comboBoxFieldRole";
            this.m_comboBoxFieldRole.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxFieldRole.TabIndex = 4;
            // 
            // _FormVisibilityImportDatasetToPoint
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(336, 188);
            this.Controls.Add(this.m_comboBoxFieldRole);
            this.Controls.Add(this.m_comboBoxFieldAppendHeight);
            this.Controls.Add(this.m_comboBoxDataset);
            this.Controls.Add(this.m_buttonExpression);
            this.Controls.Add(this.m_textBoxExpression);
            this.Controls.Add(this.m_labelExpression);
            this.Controls.Add(this.m_labelFieldRole);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_pictureBoxSeparator);
            this.Controls.Add(this.m_labelFieldAddHeight);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormVisibilityImportDatasetToPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import To Point";
            this.Load += new System.EventHandler(this._FormVisibilityImportDatasetToPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 导入数据集所在数据源
        /// </summary>
        internal SuperMap.Data.Datasource ImportDatasource
        {
            get
            {
                return this.m_comboBoxDatasource.SelectedDatasource;
            }
        }

        /// <summary>
        /// 导入的数据集
        /// </summary>
        internal SuperMap.Data.DatasetVector ImportDataset
        {
            get
            {
                return this.m_comboBoxDataset.SelectedDataset as SuperMap.Data.DatasetVector;
            }
        }

        /// <summary>
        /// 附着高度字段
        /// </summary>
        internal string AddHeightFieldName
        {
            get
            {
                return this.m_comboBoxFieldAppendHeight.Text;
            }
        }

        /// <summary>
        /// 角色字段
        /// </summary>
        internal string RoleFieldName
        {
            get
            {
                return this.m_comboBoxFieldRole.Text;
            }
        }

        /// <summary>
        /// 过滤条件
        /// </summary>
        internal string FilterExpress
        {
            get
            {
                return this.m_textBoxExpression.Text;
            }
            set
            {
                this.m_textBoxExpression.Text = value;
            }
        }
    }
}
