namespace SuperMap.Desktop
{
	partial class _FormLabelFieldManager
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

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxIsAllLabelLayerVisible = new SuperMap.Desktop.UI.UICheckBox();
            this.m_dataGridViewLayers = new System.Windows.Forms.DataGridView();
            this.m_columnLayerName = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnPreLabelExpression = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnNewLabelExpression = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLayers)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(527, 327);
            this.m_buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(68, 20);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(455, 327);
            this.m_buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(68, 20);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(383, 327);
            this.m_buttonApply.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(68, 20);
            this.m_buttonApply.TabIndex = 7;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_checkBoxIsAllLabelLayerVisible
            // 
            this.m_checkBoxIsAllLabelLayerVisible.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxIsAllLabelLayerVisible.AutoSize = true;
            this.m_checkBoxIsAllLabelLayerVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsAllLabelLayerVisible.Checked = true;
            this.m_checkBoxIsAllLabelLayerVisible.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIsAllLabelLayerVisible.Location = new System.Drawing.Point(11, 330);
            this.m_checkBoxIsAllLabelLayerVisible.Margin = new System.Windows.Forms.Padding(2);
            this.m_checkBoxIsAllLabelLayerVisible.Name = "m_checkBoxIsAllLabelLayerVisible";
            this.m_checkBoxIsAllLabelLayerVisible.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxIsAllLabelLayerVisible.TabIndex = 6;
            this.m_checkBoxIsAllLabelLayerVisible.Text = "IsAllLabelLayerVisible";
            this.m_checkBoxIsAllLabelLayerVisible.UseVisualStyleBackColor = true;
            this.m_checkBoxIsAllLabelLayerVisible.CheckedChanged += new System.EventHandler(this.m_checkBoxIsAllLabelLayerVisible_CheckedChanged);
            // 
            // m_dataGridViewLayers
            // 
            this.m_dataGridViewLayers.AllowUserToAddRows = false;
            this.m_dataGridViewLayers.AllowUserToResizeRows = false;
            this.m_dataGridViewLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewLayers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewLayers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewLayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewLayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnLayerName,
            this.m_columnPreLabelExpression,
            this.m_columnNewLabelExpression});
            this.m_dataGridViewLayers.Location = new System.Drawing.Point(11, 11);
            this.m_dataGridViewLayers.Margin = new System.Windows.Forms.Padding(2);
            this.m_dataGridViewLayers.Name = "m_dataGridViewLayers";
            this.m_dataGridViewLayers.RowHeadersVisible = false;
            this.m_dataGridViewLayers.RowTemplate.Height = 27;
            this.m_dataGridViewLayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewLayers.Size = new System.Drawing.Size(584, 305);
            this.m_dataGridViewLayers.TabIndex = 5;
            // 
            // m_columnLayerName
            // 
            this.m_columnLayerName.HeaderText = "LayerName";
            this.m_columnLayerName.Name = "m_columnLayerName";
            this.m_columnLayerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnLayerName.Width = 200;
            // 
            // m_columnPreLabelExpression
            // 
            this.m_columnPreLabelExpression.HeaderText = "PreLabelExpression";
            this.m_columnPreLabelExpression.Name = "m_columnPreLabelExpression";
            this.m_columnPreLabelExpression.Width = 200;
            // 
            // m_columnNewLabelExpression
            // 
            this.m_columnNewLabelExpression.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNewLabelExpression.HeaderText = "NewLabelExpression";
            this.m_columnNewLabelExpression.Name = "m_columnNewLabelExpression";
            this.m_columnNewLabelExpression.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNewLabelExpression.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // _FormLabelFieldManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 360);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_checkBoxIsAllLabelLayerVisible);
            this.Controls.Add(this.m_dataGridViewLayers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLabelFieldManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormLabelFieldManager";
            this.Load += new System.EventHandler(this._FormLabelFieldManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLayers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private UI.UIButton m_buttonCancel;
		private UI.UIButton m_buttonOK;
		private UI.UIButton m_buttonApply;
		private UI.UICheckBox m_checkBoxIsAllLabelLayerVisible;
        private System.Windows.Forms.DataGridView m_dataGridViewLayers;
        private UI.DataGridViewImageAndTextColumn m_columnLayerName;
        private UI.DataGridViewImageAndTextColumn m_columnPreLabelExpression;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNewLabelExpression;
	}
}
