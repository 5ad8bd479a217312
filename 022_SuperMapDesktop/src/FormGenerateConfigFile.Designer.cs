using SuperMap.Data;
namespace SuperMap.Desktop
{
    partial class FormGenerateConfigFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGenerateConfigFile));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_labelTarFolder = new System.Windows.Forms.Label();
            this.m_textBoxTarFolder = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_groupBoxPrjcoorSys = new System.Windows.Forms.GroupBox();
            this.m_textBoxPrjInfo = new System.Windows.Forms.TextBox();
            this.m_textBoxPrjPath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_buttonPrjSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_radioButtonImportPrj = new System.Windows.Forms.RadioButton();
            this.m_radioButtonPrjSetting = new System.Windows.Forms.RadioButton();
            this.m_checkBoxPrjCoordSysSetting = new System.Windows.Forms.CheckBox();
            this.m_groupBoxReferencePoint = new System.Windows.Forms.GroupBox();
            this.m_textBoxZ = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelZ = new System.Windows.Forms.Label();
            this.m_textBoxY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelY = new System.Windows.Forms.Label();
            this.m_textBoxX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelX = new System.Windows.Forms.Label();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_groupBoxResultSetting = new System.Windows.Forms.GroupBox();
            this.m_textBoxTarName = new System.Windows.Forms.TextBox();
            this.m_labelTarName = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxPrjcoorSys.SuspendLayout();
            this.m_groupBoxReferencePoint.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxResultSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelTarFolder
            // 
            this.m_labelTarFolder.AutoSize = true;
            this.m_labelTarFolder.Location = new System.Drawing.Point(6, 23);
            this.m_labelTarFolder.Name = "m_labelTarFolder";
            this.m_labelTarFolder.Size = new System.Drawing.Size(77, 12);
            this.m_labelTarFolder.TabIndex = 0;
            this.m_labelTarFolder.Text = "TargetFolder";
            // 
            // m_textBoxTarFolder
            // 
            this.m_textBoxTarFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxTarFolder.Description = "Select";
            this.m_textBoxTarFolder.FileDialogType = SuperMap.Desktop.UI.FileDialogType.FolderDialog;
            this.m_textBoxTarFolder.Filter = "";
            this.m_textBoxTarFolder.InitialDirectory = null;
            this.m_textBoxTarFolder.Location = new System.Drawing.Point(109, 20);
            this.m_textBoxTarFolder.MultiSelect = false;
            this.m_textBoxTarFolder.Name = "m_textBoxTarFolder";
            this.m_textBoxTarFolder.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxTarFolder.TabIndex = 1;
            this.m_textBoxTarFolder.Title = "打开";
            this.m_textBoxTarFolder.TextChanged += new System.EventHandler(this.m_textBoxTarFolder_TextChanged);
            // 
            // m_groupBoxPrjcoorSys
            // 
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_textBoxPrjInfo);
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_textBoxPrjPath);
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_buttonPrjSetting);
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_radioButtonImportPrj);
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_radioButtonPrjSetting);
            this.m_groupBoxPrjcoorSys.Controls.Add(this.m_checkBoxPrjCoordSysSetting);
            this.m_groupBoxPrjcoorSys.Location = new System.Drawing.Point(383, 208);
            this.m_groupBoxPrjcoorSys.Name = "m_groupBoxPrjcoorSys";
            this.m_groupBoxPrjcoorSys.Size = new System.Drawing.Size(260, 184);
            this.m_groupBoxPrjcoorSys.TabIndex = 4;
            this.m_groupBoxPrjcoorSys.TabStop = false;
            // 
            // m_textBoxPrjInfo
            // 
            this.m_textBoxPrjInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPrjInfo.Location = new System.Drawing.Point(7, 73);
            this.m_textBoxPrjInfo.Multiline = true;
            this.m_textBoxPrjInfo.Name = "m_textBoxPrjInfo";
            this.m_textBoxPrjInfo.ReadOnly = true;
            this.m_textBoxPrjInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_textBoxPrjInfo.Size = new System.Drawing.Size(247, 105);
            this.m_textBoxPrjInfo.TabIndex = 5;
            // 
            // m_textBoxPrjPath
            // 
            this.m_textBoxPrjPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxPrjPath.Description = "";
            this.m_textBoxPrjPath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.SmFileChoose;
            this.m_textBoxPrjPath.Filter = "";
            this.m_textBoxPrjPath.InitialDirectory = null;
            this.m_textBoxPrjPath.Location = new System.Drawing.Point(108, 46);
            this.m_textBoxPrjPath.MultiSelect = false;
            this.m_textBoxPrjPath.Name = "m_textBoxPrjPath";
            this.m_textBoxPrjPath.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxPrjPath.TabIndex = 4;
            this.m_textBoxPrjPath.Title = "打开";
            this.m_textBoxPrjPath.TextChanged += new System.EventHandler(this.m_textBoxPrjPath_TextChanged);
            this.m_textBoxPrjPath.EnabledChanged += new System.EventHandler(this.m_textBoxPrjPath_EnabledChanged);
            // 
            // m_buttonPrjSetting
            // 
            this.m_buttonPrjSetting.Location = new System.Drawing.Point(108, 18);
            this.m_buttonPrjSetting.Name = "m_buttonPrjSetting";
            this.m_buttonPrjSetting.Size = new System.Drawing.Size(145, 23);
            this.m_buttonPrjSetting.TabIndex = 2;
            this.m_buttonPrjSetting.Text = "Setting...";
            this.m_buttonPrjSetting.UseVisualStyleBackColor = true;
            this.m_buttonPrjSetting.Click += new System.EventHandler(this.m_buttonPrjSetting_Click);
            // 
            // m_radioButtonImportPrj
            // 
            this.m_radioButtonImportPrj.AutoSize = true;
            this.m_radioButtonImportPrj.Location = new System.Drawing.Point(8, 49);
            this.m_radioButtonImportPrj.Name = "m_radioButtonImportPrj";
            this.m_radioButtonImportPrj.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonImportPrj.TabIndex = 3;
            this.m_radioButtonImportPrj.TabStop = true;
            this.m_radioButtonImportPrj.Text = "ImportPrjFile:";
            this.m_radioButtonImportPrj.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonPrjSetting
            // 
            this.m_radioButtonPrjSetting.AutoSize = true;
            this.m_radioButtonPrjSetting.Location = new System.Drawing.Point(8, 21);
            this.m_radioButtonPrjSetting.Name = "m_radioButtonPrjSetting";
            this.m_radioButtonPrjSetting.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonPrjSetting.TabIndex = 1;
            this.m_radioButtonPrjSetting.TabStop = true;
            this.m_radioButtonPrjSetting.Text = "PrjSetting:";
            this.m_radioButtonPrjSetting.UseVisualStyleBackColor = true;
            this.m_radioButtonPrjSetting.CheckedChanged += new System.EventHandler(this.m_radioButtonPrjSetting_CheckedChanged);
            this.m_radioButtonPrjSetting.EnabledChanged += new System.EventHandler(this.m_radioButtonPrjSetting_EnabledChanged);
            // 
            // m_checkBoxPrjCoordSysSetting
            // 
            this.m_checkBoxPrjCoordSysSetting.AutoSize = true;
            this.m_checkBoxPrjCoordSysSetting.Location = new System.Drawing.Point(8, 0);
            this.m_checkBoxPrjCoordSysSetting.Name = "m_checkBoxPrjCoordSysSetting";
            this.m_checkBoxPrjCoordSysSetting.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxPrjCoordSysSetting.TabIndex = 0;
            this.m_checkBoxPrjCoordSysSetting.Text = "PrjSetting";
            this.m_checkBoxPrjCoordSysSetting.UseVisualStyleBackColor = true;
            this.m_checkBoxPrjCoordSysSetting.CheckedChanged += new System.EventHandler(this.m_checkBoxPrjCoordSysSetting_CheckedChanged);
            // 
            // m_groupBoxReferencePoint
            // 
            this.m_groupBoxReferencePoint.Controls.Add(this.m_textBoxZ);
            this.m_groupBoxReferencePoint.Controls.Add(this.m_labelZ);
            this.m_groupBoxReferencePoint.Controls.Add(this.m_textBoxY);
            this.m_groupBoxReferencePoint.Controls.Add(this.m_labelY);
            this.m_groupBoxReferencePoint.Controls.Add(this.m_textBoxX);
            this.m_groupBoxReferencePoint.Controls.Add(this.m_labelX);
            this.m_groupBoxReferencePoint.Location = new System.Drawing.Point(383, 95);
            this.m_groupBoxReferencePoint.Name = "m_groupBoxReferencePoint";
            this.m_groupBoxReferencePoint.Size = new System.Drawing.Size(260, 107);
            this.m_groupBoxReferencePoint.TabIndex = 3;
            this.m_groupBoxReferencePoint.TabStop = false;
            this.m_groupBoxReferencePoint.Text = "ReferencePoint";
            // 
            // m_textBoxZ
            // 
            this.m_textBoxZ.DecimalDigits = 22;
            this.m_textBoxZ.Location = new System.Drawing.Point(109, 75);
            this.m_textBoxZ.Name = "m_textBoxZ";
            this.m_textBoxZ.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxZ.TabIndex = 5;
            this.m_textBoxZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZ.Value = 0;
            // 
            // m_labelZ
            // 
            this.m_labelZ.AutoSize = true;
            this.m_labelZ.Location = new System.Drawing.Point(6, 78);
            this.m_labelZ.Name = "m_labelZ";
            this.m_labelZ.Size = new System.Drawing.Size(71, 12);
            this.m_labelZ.TabIndex = 4;
            this.m_labelZ.Text = "Altitude/Z:";
            // 
            // m_textBoxY
            // 
            this.m_textBoxY.DecimalDigits = 22;
            this.m_textBoxY.Location = new System.Drawing.Point(109, 48);
            this.m_textBoxY.Name = "m_textBoxY";
            this.m_textBoxY.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxY.TabIndex = 3;
            this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxY.Value = 0;
            // 
            // m_labelY
            // 
            this.m_labelY.AutoSize = true;
            this.m_labelY.Location = new System.Drawing.Point(6, 51);
            this.m_labelY.Name = "m_labelY";
            this.m_labelY.Size = new System.Drawing.Size(71, 12);
            this.m_labelY.TabIndex = 2;
            this.m_labelY.Text = "Latitude/Y:";
            // 
            // m_textBoxX
            // 
            this.m_textBoxX.DecimalDigits = 22;
            this.m_textBoxX.Location = new System.Drawing.Point(109, 20);
            this.m_textBoxX.Name = "m_textBoxX";
            this.m_textBoxX.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxX.TabIndex = 1;
            this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxX.Value = 0;
            // 
            // m_labelX
            // 
            this.m_labelX.AutoSize = true;
            this.m_labelX.Location = new System.Drawing.Point(6, 23);
            this.m_labelX.Name = "m_labelX";
            this.m_labelX.Size = new System.Drawing.Size(83, 12);
            this.m_labelX.TabIndex = 0;
            this.m_labelX.Text = "Longtitude/X:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(487, 400);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(568, 400);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new System.Drawing.Point(12, 1);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(365, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "toolStripButton1";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "toolStripButton1";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Text = "toolStripButton2";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "toolStripButton3";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnPath});
            this.m_dataGridView.Location = new System.Drawing.Point(12, 35);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(365, 357);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // m_groupBoxResultSetting
            // 
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxTarName);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelTarName);
            this.m_groupBoxResultSetting.Controls.Add(this.m_textBoxTarFolder);
            this.m_groupBoxResultSetting.Controls.Add(this.m_labelTarFolder);
            this.m_groupBoxResultSetting.Location = new System.Drawing.Point(383, 12);
            this.m_groupBoxResultSetting.Name = "m_groupBoxResultSetting";
            this.m_groupBoxResultSetting.Size = new System.Drawing.Size(260, 77);
            this.m_groupBoxResultSetting.TabIndex = 2;
            this.m_groupBoxResultSetting.TabStop = false;
            this.m_groupBoxResultSetting.Text = "ResultSetting";
            // 
            // m_textBoxTarName
            // 
            this.m_textBoxTarName.Location = new System.Drawing.Point(109, 47);
            this.m_textBoxTarName.Name = "m_textBoxTarName";
            this.m_textBoxTarName.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxTarName.TabIndex = 3;
            this.m_textBoxTarName.TextChanged += new System.EventHandler(this.m_textBoxTarName_TextChanged);
            // 
            // m_labelTarName
            // 
            this.m_labelTarName.AutoSize = true;
            this.m_labelTarName.Location = new System.Drawing.Point(6, 50);
            this.m_labelTarName.Name = "m_labelTarName";
            this.m_labelTarName.Size = new System.Drawing.Size(77, 12);
            this.m_labelTarName.TabIndex = 2;
            this.m_labelTarName.Text = "TarFileName:";
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Path";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // m_columnIndex
            // 
            this.m_columnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.Width = 60;
            // 
            // m_columnPath
            // 
            this.m_columnPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnPath.HeaderText = "Path";
            this.m_columnPath.MinimumWidth = 302;
            this.m_columnPath.Name = "m_columnPath";
            this.m_columnPath.ReadOnly = true;
            this.m_columnPath.Width = 302;
            // 
            // FormGenerateConfigFile
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(653, 435);
            this.Controls.Add(this.m_groupBoxResultSetting);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxPrjcoorSys);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxReferencePoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGenerateConfigFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormGenerateConfigFile";
            this.m_groupBoxPrjcoorSys.ResumeLayout(false);
            this.m_groupBoxPrjcoorSys.PerformLayout();
            this.m_groupBoxReferencePoint.ResumeLayout(false);
            this.m_groupBoxReferencePoint.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxResultSetting.ResumeLayout(false);
            this.m_groupBoxResultSetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label m_labelTarFolder;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxTarFolder;
        private System.Windows.Forms.GroupBox m_groupBoxPrjcoorSys;
        private System.Windows.Forms.GroupBox m_groupBoxReferencePoint;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxPrjPath;
        private SuperMap.Desktop.UI.UIButton m_buttonPrjSetting;
        private System.Windows.Forms.RadioButton m_radioButtonImportPrj;
        private System.Windows.Forms.RadioButton m_radioButtonPrjSetting;
        private System.Windows.Forms.TextBox m_textBoxPrjInfo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxZ;
        private System.Windows.Forms.Label m_labelZ;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxY;
        private System.Windows.Forms.Label m_labelY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxX;
        private System.Windows.Forms.Label m_labelX;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.GroupBox m_groupBoxResultSetting;
        private System.Windows.Forms.TextBox m_textBoxTarName;
        private System.Windows.Forms.Label m_labelTarName;
        private System.Windows.Forms.CheckBox m_checkBoxPrjCoordSysSetting;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnPath;
    }
}
