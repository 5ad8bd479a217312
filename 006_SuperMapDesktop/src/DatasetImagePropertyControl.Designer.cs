using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class DatasetImagePropertyControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxYPixelFormat = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxXPixelFormat = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxImageProperty = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxNoData = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNoData = new SuperMap.Desktop.UI.UILabel();
            this.m_labelYPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_labelXPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonBandManager = new SuperMap.Desktop.UI.UIButton();
            this.m_labelBandManager = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHasPyramid = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxHasPyramid = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxOther = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonRemoveClipRegion = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSetClipRegion = new SuperMap.Desktop.UI.UIButton();
            this.m_labelClipRegion = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBand = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelBandCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBandCount = new SuperMap.Desktop.UI.UITextBox();
            this.m_ColumnBandPixelFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnBandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnBandIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dataGridViewMultiBandInfo = new System.Windows.Forms.DataGridView();
            this.m_groupBoxImageProperty.SuspendLayout();
            this.m_groupBoxOther.SuspendLayout();
            this.m_groupBoxBand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMultiBandInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(250, 77);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelWidth.TabIndex = 10;
            this.m_labelWidth.Text = "Width:";
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxWidth.Location = new System.Drawing.Point(324, 74);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxWidth.TabIndex = 11;
            // 
            // m_textBoxYPixelFormat
            // 
            this.m_textBoxYPixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxYPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxYPixelFormat.DecimalDigits = 22;
            this.m_textBoxYPixelFormat.Location = new System.Drawing.Point(89, 74);
            this.m_textBoxYPixelFormat.Name = "m_textBoxYPixelFormat";
            this.m_textBoxYPixelFormat.ReadOnly = true;
            this.m_textBoxYPixelFormat.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxYPixelFormat.TabIndex = 9;
            this.m_textBoxYPixelFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxYPixelFormat.Value = 0D;
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(329, 299);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 3;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_textBoxXPixelFormat
            //
            this.m_textBoxXPixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxXPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxXPixelFormat.DecimalDigits = 22;
            this.m_textBoxXPixelFormat.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxXPixelFormat.Name = "m_textBoxXPixelFormat";
            this.m_textBoxXPixelFormat.ReadOnly = true;
            this.m_textBoxXPixelFormat.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxXPixelFormat.TabIndex = 5;
            this.m_textBoxXPixelFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxXPixelFormat.Value = 0D;
            // 
            // m_groupBoxImageProperty
            // 
            this.m_groupBoxImageProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxImageProperty.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxBandCount);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelBandCount);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelWidth);
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxHeight);
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxWidth);
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxYPixelFormat);
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxNoData);
            this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxXPixelFormat);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelHeight);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelNoData);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelYPixelFormat);
            this.m_groupBoxImageProperty.Controls.Add(this.m_labelXPixelFormat);
            this.m_groupBoxImageProperty.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxImageProperty.Name = "m_groupBoxImageProperty";
            this.m_groupBoxImageProperty.Size = new System.Drawing.Size(489, 102);
            this.m_groupBoxImageProperty.TabIndex = 0;
            this.m_groupBoxImageProperty.TabStop = false;
            this.m_groupBoxImageProperty.Text = "ImageProperty";
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxHeight.Location = new System.Drawing.Point(324, 47);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.ReadOnly = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxHeight.TabIndex = 7;
            // 
            // m_textBoxNoData
            // 
            this.m_textBoxNoData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxNoData.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxNoData.DecimalDigits = 22;
            this.m_textBoxNoData.Location = new System.Drawing.Point(324, 20);
            this.m_textBoxNoData.Name = "m_textBoxNoData";
            this.m_textBoxNoData.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxNoData.TabIndex = 3;
            this.m_textBoxNoData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoData.Value = 0D;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(250, 51);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelHeight.TabIndex = 6;
            this.m_labelHeight.Text = "Height:";
            // 
            // m_labelNoData
            // 
            this.m_labelNoData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelNoData.AutoSize = true;
            this.m_labelNoData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNoData.Location = new System.Drawing.Point(250, 24);
            this.m_labelNoData.Name = "m_labelNoData";
            this.m_labelNoData.Size = new System.Drawing.Size(47, 12);
            this.m_labelNoData.TabIndex = 2;
            this.m_labelNoData.Text = "NoData:";
            // 
            // m_labelYPixelFormat
            // 
            this.m_labelYPixelFormat.AutoSize = true;
            this.m_labelYPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelYPixelFormat.Location = new System.Drawing.Point(6, 77);
            this.m_labelYPixelFormat.Name = "m_labelYPixelFormat";
            this.m_labelYPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelYPixelFormat.TabIndex = 8;
            this.m_labelYPixelFormat.Text = "YResolution:";
            // 
            // m_labelXPixelFormat
            // 
            this.m_labelXPixelFormat.AutoSize = true;
            this.m_labelXPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelXPixelFormat.Location = new System.Drawing.Point(6, 51);
            this.m_labelXPixelFormat.Name = "m_labelXPixelFormat";
            this.m_labelXPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelXPixelFormat.TabIndex = 4;
            this.m_labelXPixelFormat.Text = "XResolution:";
            // 
            // m_buttonBandManager
            // 
            this.m_buttonBandManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBandManager.Location = new System.Drawing.Point(325, 20);
            this.m_buttonBandManager.Name = "m_buttonBandManager";
            this.m_buttonBandManager.Size = new System.Drawing.Size(158, 21);
            this.m_buttonBandManager.TabIndex = 7;
            this.m_buttonBandManager.Text = "BandTable";
            this.m_buttonBandManager.UseVisualStyleBackColor = true;
            this.m_buttonBandManager.Click += new System.EventHandler(this.m_buttonBandManager_Click);
            // 
            // m_labelBandManager
            // 
            this.m_labelBandManager.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelBandManager.AutoSize = true;
            this.m_labelBandManager.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBandManager.Location = new System.Drawing.Point(250, 23);
            this.m_labelBandManager.Name = "m_labelBandManager";
            this.m_labelBandManager.Size = new System.Drawing.Size(65, 12);
            this.m_labelBandManager.TabIndex = 6;
            this.m_labelBandManager.Text = "BandTable:";
            // 
            // m_labelHasPyramid
            // 
            this.m_labelHasPyramid.AutoSize = true;
            this.m_labelHasPyramid.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHasPyramid.Location = new System.Drawing.Point(6, 23);
            this.m_labelHasPyramid.Name = "m_labelHasPyramid";
            this.m_labelHasPyramid.Size = new System.Drawing.Size(53, 12);
            this.m_labelHasPyramid.TabIndex = 0;
            this.m_labelHasPyramid.Text = "Pyramid:";
            // 
            // m_textBoxHasPyramid
            // 
            this.m_textBoxHasPyramid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHasPyramid.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxHasPyramid.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxHasPyramid.Name = "m_textBoxHasPyramid";
            this.m_textBoxHasPyramid.ReadOnly = true;
            this.m_textBoxHasPyramid.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxHasPyramid.TabIndex = 1;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(409, 299);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 4;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_groupBoxOther
            // 
            this.m_groupBoxOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOther.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOther.Controls.Add(this.m_buttonRemoveClipRegion);
            this.m_groupBoxOther.Controls.Add(this.m_buttonSetClipRegion);
            this.m_groupBoxOther.Controls.Add(this.m_labelClipRegion);
            this.m_groupBoxOther.Controls.Add(this.m_textBoxHasPyramid);
            this.m_groupBoxOther.Controls.Add(this.m_labelHasPyramid);
            this.m_groupBoxOther.Location = new System.Drawing.Point(3, 243);
            this.m_groupBoxOther.Name = "m_groupBoxOther";
            this.m_groupBoxOther.Size = new System.Drawing.Size(489, 49);
            this.m_groupBoxOther.TabIndex = 2;
            this.m_groupBoxOther.TabStop = false;
            this.m_groupBoxOther.Text = "Other";
            // 
            // m_buttonRemoveClipRegion
            // 
            this.m_buttonRemoveClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonRemoveClipRegion.Location = new System.Drawing.Point(406, 18);
            this.m_buttonRemoveClipRegion.Name = "m_buttonRemoveClipRegion";
            this.m_buttonRemoveClipRegion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRemoveClipRegion.TabIndex = 4;
            this.m_buttonRemoveClipRegion.Text = "Remove";
            this.m_buttonRemoveClipRegion.UseVisualStyleBackColor = true;
            // 
            // m_buttonSetClipRegion
            // 
            this.m_buttonSetClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetClipRegion.Location = new System.Drawing.Point(325, 18);
            this.m_buttonSetClipRegion.Name = "m_buttonSetClipRegion";
            this.m_buttonSetClipRegion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSetClipRegion.TabIndex = 3;
            this.m_buttonSetClipRegion.Text = "Set";
            this.m_buttonSetClipRegion.UseVisualStyleBackColor = true;
            // 
            // m_labelClipRegion
            // 
            this.m_labelClipRegion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelClipRegion.AutoSize = true;
            this.m_labelClipRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_labelClipRegion.Location = new System.Drawing.Point(250, 23);
            this.m_labelClipRegion.Name = "m_labelClipRegion";
            this.m_labelClipRegion.Size = new System.Drawing.Size(71, 12);
            this.m_labelClipRegion.TabIndex = 2;
            this.m_labelClipRegion.Text = "ClipRegion:";
            // 
            // m_groupBoxBand
            // 
            this.m_groupBoxBand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBand.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBand.Controls.Add(this.m_dataGridViewMultiBandInfo);
            this.m_groupBoxBand.Controls.Add(this.m_buttonBandManager);
            this.m_groupBoxBand.Controls.Add(this.m_labelBandManager);
            this.m_groupBoxBand.Location = new System.Drawing.Point(3, 111);
            this.m_groupBoxBand.Name = "m_groupBoxBand";
            this.m_groupBoxBand.Size = new System.Drawing.Size(489, 126);
            this.m_groupBoxBand.TabIndex = 1;
            this.m_groupBoxBand.TabStop = false;
            this.m_groupBoxBand.Text = "Band";
            // 
            // m_labelBandCount
            // 
            this.m_labelBandCount.AutoSize = true;
            this.m_labelBandCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBandCount.Location = new System.Drawing.Point(6, 24);
            this.m_labelBandCount.Name = "m_labelBandCount";
            this.m_labelBandCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelBandCount.TabIndex = 0;
            this.m_labelBandCount.Text = "BandCount:";
            // 
            // m_textBoxBandCount
            // 
            this.m_textBoxBandCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBandCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBandCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxBandCount.Location = new System.Drawing.Point(89, 20);
            this.m_textBoxBandCount.Name = "m_textBoxBandCount";
            this.m_textBoxBandCount.ReadOnly = true;
            this.m_textBoxBandCount.Size = new System.Drawing.Size(144, 21);
            this.m_textBoxBandCount.TabIndex = 1;
            // 
            // m_ColumnBandPixelFormat
            // 
            this.m_ColumnBandPixelFormat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnBandPixelFormat.HeaderText = "PixelFormat";
            this.m_ColumnBandPixelFormat.Name = "m_ColumnBandPixelFormat";
            this.m_ColumnBandPixelFormat.ReadOnly = true;
            // 
            // m_ColumnBandName
            // 
            this.m_ColumnBandName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnBandName.HeaderText = "BandName";
            this.m_ColumnBandName.Name = "m_ColumnBandName";
            this.m_ColumnBandName.ReadOnly = true;
            // 
            // m_ColumnBandIndex
            //             
            this.m_ColumnBandIndex.HeaderText = "BandIndex";
            this.m_ColumnBandIndex.Name = "m_ColumnBandIndex";
            this.m_ColumnBandIndex.ReadOnly = true;
            this.m_ColumnBandIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnBandIndex.Width = 50;
            // 
            // m_dataGridViewMultiBandInfo
            // 
            this.m_dataGridViewMultiBandInfo.AllowUserToAddRows = false;
            this.m_dataGridViewMultiBandInfo.AllowUserToDeleteRows = false;
            this.m_dataGridViewMultiBandInfo.AllowUserToResizeRows = false;
            this.m_dataGridViewMultiBandInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewMultiBandInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewMultiBandInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewMultiBandInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnBandIndex,
            this.m_ColumnBandName,
            this.m_ColumnBandPixelFormat});
            this.m_dataGridViewMultiBandInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_dataGridViewMultiBandInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewMultiBandInfo.Location = new System.Drawing.Point(3, 17);
            this.m_dataGridViewMultiBandInfo.Name = "m_dataGridViewMultiBandInfo";
            this.m_dataGridViewMultiBandInfo.RowHeadersVisible = false;
            this.m_dataGridViewMultiBandInfo.RowTemplate.Height = 23;
            this.m_dataGridViewMultiBandInfo.Size = new System.Drawing.Size(483, 106);
            this.m_dataGridViewMultiBandInfo.TabIndex = 8;
            // 
            // DatasetImagePropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxBand);
            this.Controls.Add(this.m_groupBoxOther);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_groupBoxImageProperty);
            this.Controls.Add(this.m_buttonApply);
            this.MinimumSize = new System.Drawing.Size(380, 190);
            this.Name = "DatasetImagePropertyControl";
            this.Size = new System.Drawing.Size(495, 325);
            this.m_groupBoxImageProperty.ResumeLayout(false);
            this.m_groupBoxImageProperty.PerformLayout();
            this.m_groupBoxOther.ResumeLayout(false);
            this.m_groupBoxOther.PerformLayout();
            this.m_groupBoxBand.ResumeLayout(false);
            this.m_groupBoxBand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMultiBandInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UILabel m_labelWidth;
        private UITextBox m_textBoxWidth;
        private TextBoxNumeric m_textBoxYPixelFormat;
        private UIButton m_buttonResume;
        private TextBoxNumeric m_textBoxXPixelFormat;
        private UIGroupBox m_groupBoxImageProperty;
        private UILabel m_labelYPixelFormat;
        private UILabel m_labelXPixelFormat;
        private UITextBox m_textBoxHeight;
        private UILabel m_labelHeight;
        private UILabel m_labelHasPyramid;
        private UIButton m_buttonApply;
        private UITextBox m_textBoxHasPyramid;
        private UILabel m_labelBandManager;
        private UIButton m_buttonBandManager;
        private UIGroupBox m_groupBoxOther;
        private UILabel m_labelClipRegion;
        private UIGroupBox m_groupBoxBand;
        private UIButton m_buttonRemoveClipRegion;
        private UIButton m_buttonSetClipRegion;
        private TextBoxNumeric m_textBoxNoData;
        private UILabel m_labelNoData;
        private UITextBox m_textBoxBandCount;
        private UILabel m_labelBandCount;
        private DataGridView m_dataGridViewMultiBandInfo;
        private DataGridViewTextBoxColumn m_ColumnBandIndex;
        private DataGridViewTextBoxColumn m_ColumnBandName;
        private DataGridViewTextBoxColumn m_ColumnBandPixelFormat;
        private _CustomizeToolStripDropDown m_toolStripDropDown;
        private ToolStripControlHost m_toolStripControlHost;
        private DatasetImagePropertyMultiBandInfo m_datasetImagePropertyMultiBandInfo;
        
    }
}
