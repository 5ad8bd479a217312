namespace SuperMap.Desktop.UI
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;
	using SuperMap.UI;
	using SuperMap.Data;
	using SuperMap.Desktop.Properties;
	using SuperMap.Data.Processing;
	using SuperMap.Desktop.UI.Controls;
	using SuperMap.Realspace;

	partial class Theme3DUniqueManager
	{

		#region Methods

		/// <summary>
		///清理所有正在使用的资源
		/// </summary>
		///<param name="disposing">如果应释放托管资源，为true；否则为false的</param>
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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Theme3DUniqueManager));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_panelToolbar = new SuperMap.Desktop.UI.UIPanel();
			this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
			this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonMarkerStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonLineStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonFillStyle = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonTextureSetting = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.m_toolStripComboBoxValue = new System.Windows.Forms.ToolStripComboBox();
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
			this.m_panelUnique = new SuperMap.Desktop.UI.UIPanel();
			this.m_textBoxUniqueValue = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelUniqueValue = new SuperMap.Desktop.UI.UILabel();
			this.m_dataGridViewRange = new System.Windows.Forms.DataGridView();
			this.m_ColumnVisible = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnStyle3D = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnCaptial = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_panelToolbar.SuspendLayout();
			this.m_toolStrip.SuspendLayout();
			this.m_panelUnique.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).BeginInit();
			this.SuspendLayout();
			// 
			// m_panelToolbar
			// 
			this.m_panelToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)
				(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelToolbar.BackColor = System.Drawing.Color.Transparent;
			this.m_panelToolbar.Controls.Add(this.m_toolStrip);
			this.m_panelToolbar.Location = new System.Drawing.Point(3, 0);
			this.m_panelToolbar.Name = "m_panelToolbar";
			this.m_panelToolbar.Size = new System.Drawing.Size(275, 30);
			this.m_panelToolbar.TabIndex = 7;
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.AutoSize = false;
			this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonVisible,
            this.m_toolStripButtonMarkerStyle,
            this.m_toolStripButtonLineStyle,
            this.m_toolStripButtonFillStyle,
            this.m_toolStripButtonTextureSetting,
            this.m_toolStripSeparator2,
            this.m_toolStripComboBoxValue,
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonDelete});
			this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(275, 30);
			this.m_toolStrip.TabIndex = 0;
			// 
			// m_toolStripButtonVisible
			// 
			this.m_toolStripButtonVisible.AutoToolTip = false;
			this.m_toolStripButtonVisible.CheckOnClick = true;
			this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
			this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonVisible.Text = "Visible";
			this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
			// 
			// m_toolStripButtonMarkerStyle
			// 
			this.m_toolStripButtonMarkerStyle.AutoToolTip = false;
			this.m_toolStripButtonMarkerStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonMarkerStyle.Image = global::SuperMap.Desktop.Properties.Resources.Image_MarkerSymbol_16;
			this.m_toolStripButtonMarkerStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonMarkerStyle.Name = "m_toolStripButtonMarkerStyle";
			this.m_toolStripButtonMarkerStyle.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonMarkerStyle.Text = "MarkerStyle";
			this.m_toolStripButtonMarkerStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonMarkerStyle.Click += new System.EventHandler(this.m_toolStripButtonMarkerStyle_Click);
			// 
			// m_toolStripButtonLineStyle
			// 
			this.m_toolStripButtonLineStyle.AutoToolTip = false;
			this.m_toolStripButtonLineStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonLineStyle.Image = global::SuperMap.Desktop.Properties.Resources.Image_LineSymbol_16;
			this.m_toolStripButtonLineStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonLineStyle.Name = "m_toolStripButtonLineStyle";
			this.m_toolStripButtonLineStyle.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonLineStyle.Text = "LineStyle";
			this.m_toolStripButtonLineStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonLineStyle.Click += new System.EventHandler(this.m_toolStripButtonLineStyle_Click);
			// 
			// m_toolStripButtonFillStyle
			// 
			this.m_toolStripButtonFillStyle.AutoToolTip = false;
			this.m_toolStripButtonFillStyle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonFillStyle.Image = global::SuperMap.Desktop.Properties.Resources.Image_FillSymbol_16;
			this.m_toolStripButtonFillStyle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonFillStyle.Name = "m_toolStripButtonFillStyle";
			this.m_toolStripButtonFillStyle.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonFillStyle.Text = "FillStyle";
			this.m_toolStripButtonFillStyle.ToolTipText = "\r\n";
			this.m_toolStripButtonFillStyle.Click += new System.EventHandler(this.m_toolStripButtonFillStyle_Click);
			// 
			// m_toolStripButtonTextureSetting
			// 
			this.m_toolStripButtonTextureSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonTextureSetting.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Setting;
			this.m_toolStripButtonTextureSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonTextureSetting.Name = "m_toolStripButtonTextureSetting";
			this.m_toolStripButtonTextureSetting.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonTextureSetting.Text = "TextureSetting";
			this.m_toolStripButtonTextureSetting.Click += new System.EventHandler(this.m_toolStripButtonTextureSetting_Click);
			// 
			// m_toolStripSeparator2
			// 
			this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
			this.m_toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
			// 
			// m_toolStripComboBoxValue
			// 
			this.m_toolStripComboBoxValue.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_toolStripComboBoxValue.Name = "m_toolStripComboBoxValue";
			this.m_toolStripComboBoxValue.Size = new System.Drawing.Size(80, 30);
			this.m_toolStripComboBoxValue.Click += new System.EventHandler(this.m_toolStripComboBoxValue_Click);
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.AutoToolTip = false;
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonAdd.Text = "Add";
			this.m_toolStripButtonAdd.ToolTipText = " ";
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// m_toolStripButtonDelete
			// 
			this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonDelete.Image = global::SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete_16;
			this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
			this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 27);
			this.m_toolStripButtonDelete.Text = "Delete";
			this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
			// 
			// m_panelUnique
			// 
			this.m_panelUnique.Anchor = ((System.Windows.Forms.AnchorStyles)
				((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelUnique.BackColor = System.Drawing.Color.Transparent;
			this.m_panelUnique.Controls.Add(this.m_textBoxUniqueValue);
			this.m_panelUnique.Controls.Add(this.m_labelUniqueValue);
			this.m_panelUnique.Controls.Add(this.m_dataGridViewRange);
			this.m_panelUnique.Location = new System.Drawing.Point(3, 33);
			this.m_panelUnique.Name = "m_panelUnique";
			this.m_panelUnique.Size = new System.Drawing.Size(281, 328);
			this.m_panelUnique.TabIndex = 8;
			// 
			// m_textBoxUniqueValue
			// 
			this.m_textBoxUniqueValue.Anchor = ((System.Windows.Forms.AnchorStyles)
				(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxUniqueValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxUniqueValue.Information = "";
			this.m_textBoxUniqueValue.Location = new System.Drawing.Point(71, 5);
			this.m_textBoxUniqueValue.Name = "m_textBoxUniqueValue";
			this.m_textBoxUniqueValue.ReadOnly = true;
			this.m_textBoxUniqueValue.Size = new System.Drawing.Size(204, 21);
			this.m_textBoxUniqueValue.TabIndex = 12;
			this.m_textBoxUniqueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// m_labelUniqueValue
			// 
			this.m_labelUniqueValue.AutoSize = true;
			this.m_labelUniqueValue.BackColor = System.Drawing.Color.Transparent;
			this.m_labelUniqueValue.Location = new System.Drawing.Point(27, 8);
			this.m_labelUniqueValue.Name = "m_labelUniqueValue";
			this.m_labelUniqueValue.Size = new System.Drawing.Size(29, 12);
			this.m_labelUniqueValue.TabIndex = 11;
			this.m_labelUniqueValue.Text = "low:";
			// 
			// m_dataGridViewRange
			// 
			this.m_dataGridViewRange.AllowUserToAddRows = false;
			this.m_dataGridViewRange.AllowUserToDeleteRows = false;
			this.m_dataGridViewRange.AllowUserToResizeColumns = false;
			this.m_dataGridViewRange.AllowUserToResizeRows = false;
			this.m_dataGridViewRange.Anchor = ((System.Windows.Forms.AnchorStyles)
				((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dataGridViewRange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dataGridViewRange.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewRange.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_dataGridViewRange.CausesValidation = false;
			this.m_dataGridViewRange.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewRange.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnVisible,
            this.m_columnStyle3D,
            this.m_ColumnCaptial});
			this.m_dataGridViewRange.Location = new System.Drawing.Point(0, 30);
			this.m_dataGridViewRange.Name = "m_dataGridViewRange";
			this.m_dataGridViewRange.RowHeadersVisible = false;
			this.m_dataGridViewRange.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_dataGridViewRange.RowTemplate.Height = 20;
			this.m_dataGridViewRange.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_dataGridViewRange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.m_dataGridViewRange.ShowCellErrors = false;
			this.m_dataGridViewRange.ShowCellToolTips = false;
			this.m_dataGridViewRange.ShowEditingIcon = false;
			this.m_dataGridViewRange.ShowRowErrors = false;
			this.m_dataGridViewRange.Size = new System.Drawing.Size(275, 298);
			this.m_dataGridViewRange.StandardTab = true;
			this.m_dataGridViewRange.TabIndex = 8;
			this.m_dataGridViewRange.VirtualMode = true;
			this.m_dataGridViewRange.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
			this.m_dataGridViewRange.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
			// 
			// m_ColumnVisible
			// 
			this.m_ColumnVisible.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.m_ColumnVisible.HeaderText = "Visible";
			this.m_ColumnVisible.Name = "m_ColumnVisible";
			this.m_ColumnVisible.ReadOnly = true;
			this.m_ColumnVisible.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_ColumnVisible.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_ColumnVisible.Width = 40;
			// 
			// m_columnStyle3D
			// 
			this.m_columnStyle3D.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.m_columnStyle3D.DefaultCellStyle = dataGridViewCellStyle1;
			this.m_columnStyle3D.FillWeight = 70F;
			this.m_columnStyle3D.HeaderText = "Style3D";
			this.m_columnStyle3D.Name = "m_columnStyle3D";
			this.m_columnStyle3D.ReadOnly = true;
			this.m_columnStyle3D.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_columnStyle3D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.m_columnStyle3D.Width = 40;
			// 
			// m_ColumnCaptial
			// 
			this.m_ColumnCaptial.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_ColumnCaptial.HeaderText = "Captial";
			this.m_ColumnCaptial.Name = "m_ColumnCaptial";
			this.m_ColumnCaptial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ThemeUnique3DManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.m_panelUnique);
			this.Controls.Add(this.m_panelToolbar);
			this.Name = "ThemeUnique3DManager";
			this.Size = new System.Drawing.Size(284, 361);
			this.m_panelToolbar.ResumeLayout(false);
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			this.m_panelUnique.ResumeLayout(false);
			this.m_panelUnique.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewRange)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion


		#region Fields
		private static int m_nCount = 0;

		#endregion


		#region Controls

		private System.ComponentModel.IContainer components;
		private UIPanel m_panelToolbar;
		private UIToolStrip m_toolStrip;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonLineStyle;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
		private UIPanel m_panelUnique;
		private System.Windows.Forms.DataGridView m_dataGridViewRange;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonMarkerStyle;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonFillStyle;
		private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxValue;
		private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private UITextBox m_textBoxUniqueValue;
		private UILabel m_labelUniqueValue;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnVisible;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnStyle3D;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnCaptial;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonTextureSetting;

	}
	#endregion

}
