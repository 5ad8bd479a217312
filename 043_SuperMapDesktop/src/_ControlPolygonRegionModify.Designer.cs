namespace SuperMap.Desktop
{
    partial class _ControlPolygonRegionModify
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent( )
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridRegionSetting = new System.Windows.Forms.DataGridView();
            this.m_labelGeoRegion = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxGeoRegion = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonRestore = new SuperMap.Desktop.UI.UIButton();
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.m_clmIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmX = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.m_clmY = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridRegionSetting)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridRegionSetting
            // 
            this.m_dataGridRegionSetting.AllowUserToAddRows = false;
            this.m_dataGridRegionSetting.AllowUserToDeleteRows = false;
            this.m_dataGridRegionSetting.AllowUserToOrderColumns = true;
            this.m_dataGridRegionSetting.AllowUserToResizeRows = false;
            this.m_dataGridRegionSetting.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridRegionSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridRegionSetting.CausesValidation = false;
            this.m_dataGridRegionSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridRegionSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmIndex,
            this.m_clmX,
            this.m_clmY});
            this.m_dataGridRegionSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridRegionSetting.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridRegionSetting.MultiSelect = false;
            this.m_dataGridRegionSetting.Name = "m_dataGridRegionSetting";
            this.m_dataGridRegionSetting.RowHeadersVisible = false;
            this.m_dataGridRegionSetting.RowTemplate.Height = 23;
            this.m_dataGridRegionSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dataGridRegionSetting.Size = new System.Drawing.Size(492, 253);
            this.m_dataGridRegionSetting.TabIndex = 0;
            this.m_dataGridRegionSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridRegionSetting_CellValueChanged);
            this.m_dataGridRegionSetting.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridRegionSetting_CellBeginEdit);
            this.m_dataGridRegionSetting.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridRegionSetting_CellEndEdit);
            this.m_dataGridRegionSetting.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridRegionSetting_CurrentCellDirtyStateChanged);
            this.m_dataGridRegionSetting.SelectionChanged += new System.EventHandler(this.m_dataGridRegionSetting_SelectionChanged);
            // 
            // m_labelGeoRegion
            // 
            this.m_labelGeoRegion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_labelGeoRegion.AutoSize = true;
            this.m_labelGeoRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGeoRegion.Location = new System.Drawing.Point(265, 12);
            this.m_labelGeoRegion.Name = "m_labelGeoRegion";
            this.m_labelGeoRegion.Size = new System.Drawing.Size(47, 12);
            this.m_labelGeoRegion.TabIndex = 2;
            this.m_labelGeoRegion.Text = "Region:";
            // 
            // m_comboBoxGeoRegion
            // 
            this.m_comboBoxGeoRegion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxGeoRegion.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxGeoRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGeoRegion.FormattingEnabled = true;
            this.m_comboBoxGeoRegion.Location = new System.Drawing.Point(325, 8);
            this.m_comboBoxGeoRegion.Name = "m_comboBoxGeoRegion";
            this.m_comboBoxGeoRegion.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxGeoRegion.TabIndex = 3;
            this.m_comboBoxGeoRegion.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGeoRegion_SelectedIndexChanged);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Location = new System.Drawing.Point(3, 6);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 0;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonRestore
            // 
            this.m_buttonRestore.Location = new System.Drawing.Point(84, 6);
            this.m_buttonRestore.Name = "m_buttonRestore";
            this.m_buttonRestore.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRestore.TabIndex = 1;
            this.m_buttonRestore.Text = "Restore";
            this.m_buttonRestore.UseVisualStyleBackColor = true;
            this.m_buttonRestore.Click += new System.EventHandler(this.m_buttonRestore_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.m_buttonRestore);
            this.panel1.Controls.Add(this.m_labelGeoRegion);
            this.panel1.Controls.Add(this.m_comboBoxGeoRegion);
            this.panel1.Controls.Add(this.m_buttonApply);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 253);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(492, 33);
            this.panel1.TabIndex = 1;
            // 
            // m_clmIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_clmIndex.HeaderText = "Index";
            this.m_clmIndex.Name = "m_clmIndex";
            this.m_clmIndex.ReadOnly = true;
            this.m_clmIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_clmIndex.Width = 60;
            // 
            // m_clmX
            // 
            this.m_clmX.HeaderText = "coordinateX";
            this.m_clmX.Name = "m_clmX";
            this.m_clmX.Width = 220;
            // 
            // m_clmY
            // 
            this.m_clmY.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_clmY.HeaderText = "coordinateY";
            this.m_clmY.Name = "m_clmY";
            // 
            // _ControlPolygonRegionModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridRegionSetting);
            this.Controls.Add(this.panel1);
            this.Name = "_ControlPolygonRegionModify";
            this.Size = new System.Drawing.Size(492, 286);
            this.Load += new System.EventHandler(this._ControlPolygonRegionModify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridRegionSetting)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridRegionSetting;
        private UI.UILabel m_labelGeoRegion;
        private UI.UIComboBox m_comboBoxGeoRegion;
        private UI.UIButton m_buttonApply;
        private UI.UIButton m_buttonRestore;
        private UI.UIPanel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmIndex;
        private UI.DataGridViewNumbricTextBoxColumn m_clmX;
        private UI.DataGridViewNumbricTextBoxColumn m_clmY;
    }
}
