using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormManageBarrier
    {
        /// <summary>
        /// 设计器变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormManageBarrier));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripComboBoxType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnGeoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnGeoType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnSettingType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripComboBoxType,
            this.toolStripSeparator2,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectReverse,
            this.toolStripSeparator3,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator4,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport});
            this.m_toolStrip.Location = new System.Drawing.Point(6, 2);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(383, 30);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripComboBoxType
            // 
            this.m_toolStripComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxType.Name = "m_toolStripComboBoxType";
            this.m_toolStripComboBoxType.Size = new System.Drawing.Size(121, 30);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 27);
            // 
            // m_toolStripButtonSelectReverse
            // 
            this.m_toolStripButtonSelectReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectReverse.Image")));
            this.m_toolStripButtonSelectReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectReverse.Name = "m_toolStripButtonSelectReverse";
            this.m_toolStripButtonSelectReverse.Size = new System.Drawing.Size(28, 27);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 27);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 27);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 27);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnIndex,
            this.m_columnGeoID,
            this.m_columnGeoType,
            this.m_columnSettingType});
            this.m_dataGridView.Location = new System.Drawing.Point(6, 33);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(382, 198);
            this.m_dataGridView.TabIndex = 1;
            // 
            // m_columnIndex
            // 
            this.m_columnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 50;
            // 
            // m_columnGeoID
            // 
            this.m_columnGeoID.HeaderText = "GeoID";
            this.m_columnGeoID.Name = "m_columnGeoID";
            // 
            // m_columnGeoType
            // 
            this.m_columnGeoType.HeaderText = "GeoType";
            this.m_columnGeoType.Name = "m_columnGeoType";
            // 
            // m_columnSettingType
            // 
            this.m_columnSettingType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnSettingType.HeaderText = "SettingType";
            this.m_columnSettingType.Name = "m_columnSettingType";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(226, 237);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(307, 237);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormManageBarrier
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(394, 272);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_toolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormManageBarrier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormManageBarrier";
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonImport;
        private ToolStripButton m_toolStripButtonExport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonRemove;
        private DataGridView m_dataGridView;
        private ToolStripComboBox m_toolStripComboBoxType;
        private ToolStripSeparator toolStripSeparator3;

        private UIButton m_buttonOK;
        private DataGridViewTextBoxColumn m_columnIndex;
        private DataGridViewTextBoxColumn m_columnGeoID;
        private DataGridViewTextBoxColumn m_columnGeoType;
        private DataGridViewTextBoxColumn m_columnSettingType;
        private UIButton m_buttonCancel;
        private ToolStripButton m_toolStripButtonSelectAll;
        private ToolStripButton m_toolStripButtonSelectReverse;
        private ToolStripSeparator toolStripSeparator4;
    }
}
