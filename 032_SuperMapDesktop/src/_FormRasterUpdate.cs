/*
 * Collects raster sources into a grid and merges them into one target grid or image dataset. The
 * sources are either datasets already open in the workspace or image files on disk. The target
 * datasource and dataset combo boxes are filled on load and again whenever the datasource changes.
 * Once rows exist, UpdateControlEnabledStatus locks both target boxes. OK runs DoUpdate under a
 * progress form: dataset rows are checked and updated one by one, while file rows become
 * append-mode import settings that run as one batch after the loop. Each row's Tag marks its
 * source kind, the datasource cell's Tag holds a file's extension, and the stepped handlers share
 * a row counter and a cancel flag with that loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格数据追加对话框。
    /// <para>使得用户可以批量将栅格文件追加到一个栅格数据集中。</para>
    /// </summary>
    internal class _FormRasterUpdate : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDatasets;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDeleteDatasets;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectReverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonMoveDown;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBoxAutoCloseDialog;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private SuperMap.Desktop.UI.UILabel m_uiLabelDesDatasources;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDesDatasources;
        private SuperMap.Desktop.UI.UILabel m_uiLabelDatasets;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDesDatasets;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTargetData;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIndex;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDataset;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_columnDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnResult;

        /// <summary>
        /// Grid row index of the dataset row currently being updated, set in DoUpdate just before
        /// RasterUpdate so RasterUpdate's catch block can write its failure text into that row's
        /// result cell.
        /// </summary>
        int m_index = 0;
        /// <summary>
        /// Created once by ProgressForm and reused on every OK click; both stepped handlers push
        /// progress into it and read its IsCancel to decide whether to cancel.
        /// </summary>
        FormProgressTotalAsyn<bool> m_progressForm;
        /// <summary>
        /// Number of rows already handled in the current run, counted upward even though DoUpdate
        /// walks the grid from the last row to the first; sourceDataset_Stepped derives the overall
        /// percent and the step label from it.
        /// </summary>
        int m_currentRowIndex = 0;
        /// <summary>
        /// Set by the progress form's CancelBuilding event and by either stepped handler when
        /// cancel is requested; DoUpdate checks it before each row and clears it in its finally
        /// block.
        /// </summary>
        bool m_cancelProgress = false;
        /// <summary>
        /// Assigned in the Load handler from the shared image wrapper; ShowDatasetBrowseForm
        /// indexes into both lists, so rows can be added only after Load has run.
        /// </summary>
        ImageList m_datasetImageList;
        ImageList m_datasourceImageList;

        /// <summary>
        /// Builds the controls; localized text, images and target lists are filled later in the
        /// Load handler.
        /// </summary>
        public _FormRasterUpdate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Standard form disposal: releases the designer container only on an explicit dispose,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Columns run Index, Dataset, Datasource, Result, and all are read-only.
        /// Select, delete, move and OK start disabled until UpdateControlEnabledStatus sees rows,
        /// while both add buttons start enabled. Cancel closes through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddDatasets = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDeleteDatasets = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_uiCheckBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.m_uiLabelDesDatasources = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDesDatasources = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_uiLabelDatasets = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDesDatasets = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_columnResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDatasource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_columnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxTargetData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.CanOverflow = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.m_toolStripButtonAddDatasets,
                this.m_toolStripButtonAddFile,
                this.toolStripSeparator1,
                this.m_toolStripButtonSelectAll,
                this.m_toolStripButtonSelectReverse,
                this.toolStripSeparator2,
                this.m_toolStripButtonDeleteDatasets,
                this.toolStripSeparator3,
                this.m_toolStripButtonMoveUp,
                this.m_toolStripButtonMoveDown});
            this.m_toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.m_toolStrip.Location = new System.Drawing.Point(8, 17);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.m_toolStrip.Size = new System.Drawing.Size(525, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonAddDatasets
            // 
            this.m_toolStripButtonAddDatasets.BackColor = System.Drawing.Color.Transparent;
            this.m_toolStripButtonAddDatasets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDatasets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDatasets.Name = "m_toolStripButtonAddDatasets";
            this.m_toolStripButtonAddDatasets.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddDatasets.Text = "Add";
            this.m_toolStripButtonAddDatasets.Click += new System.EventHandler(this.m_toolStripButtonAddDatasets_Click);
            // 
            // m_toolStripButtonAddFile
            // 
            this.m_toolStripButtonAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddFile.Name = "m_toolStripButtonAddFile";
            this.m_toolStripButtonAddFile.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonAddFile.Text = "toolStripButton2";
            this.m_toolStripButtonAddFile.Click += new System.EventHandler(this.m_toolStripButtonAddFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Enabled = false;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectReverse
            // 
            this.m_toolStripButtonSelectReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectReverse.Enabled = false;
            this.m_toolStripButtonSelectReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectReverse.Name = "m_toolStripButtonSelectReverse";
            this.m_toolStripButtonSelectReverse.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectReverse.Text = "SelectReverse";
            this.m_toolStripButtonSelectReverse.Click += new System.EventHandler(this.m_toolStripButtonSelectReverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDeleteDatasets
            // 
            this.m_toolStripButtonDeleteDatasets.BackColor = System.Drawing.Color.Transparent;
            this.m_toolStripButtonDeleteDatasets.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDeleteDatasets.Enabled = false;
            this.m_toolStripButtonDeleteDatasets.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDeleteDatasets.Name = "m_toolStripButtonDeleteDatasets";
            this.m_toolStripButtonDeleteDatasets.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonDeleteDatasets.Text = "Delete";
            this.m_toolStripButtonDeleteDatasets.Click += new System.EventHandler(this.m_toolStripButtonDeleteDatasets_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonMoveUp
            // 
            this.m_toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveUp.Enabled = false;
            this.m_toolStripButtonMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveUp.Name = "m_toolStripButtonMoveUp";
            this.m_toolStripButtonMoveUp.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonMoveUp.Text = "MoveUp";
            this.m_toolStripButtonMoveUp.Click += new System.EventHandler(this.m_toolStripButtonMoveUp_Click);
            // 
            // m_toolStripButtonMoveDown
            // 
            this.m_toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonMoveDown.Enabled = false;
            this.m_toolStripButtonMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonMoveDown.Name = "m_toolStripButtonMoveDown";
            this.m_toolStripButtonMoveDown.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonMoveDown.Text = "MoveDown";
            this.m_toolStripButtonMoveDown.Click += new System.EventHandler(this.m_toolStripButtonMoveDown_Click);
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_uiButtonOK.Enabled = false;
            this.m_uiButtonOK.Location = new System.Drawing.Point(396, 356);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 3;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(477, 356);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 4;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.m_columnIndex,
                this.m_columnDataset,
                this.m_columnDatasource,
                this.m_columnResult});
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(6, 51);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(527, 217);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.TabStop = false;
            this.m_dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyUp);
            this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            // 
            // m_uiCheckBoxAutoCloseDialog
            // 
            this.m_uiCheckBoxAutoCloseDialog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_uiCheckBoxAutoCloseDialog.AutoSize = true;
            this.m_uiCheckBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 360);
            this.m_uiCheckBoxAutoCloseDialog.Name = "m_uiCheckBoxAutoCloseDialog";
            this.m_uiCheckBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_uiCheckBoxAutoCloseDialog.TabIndex = 2;
            this.m_uiCheckBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_uiCheckBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // m_uiLabelDesDatasources
            // 
            this.m_uiLabelDesDatasources.AutoSize = true;
            this.m_uiLabelDesDatasources.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDesDatasources.Location = new System.Drawing.Point(6, 27);
            this.m_uiLabelDesDatasources.Name = "m_uiLabelDesDatasources";
            this.m_uiLabelDesDatasources.Size = new System.Drawing.Size(77, 12);
            this.m_uiLabelDesDatasources.TabIndex = 0;
            this.m_uiLabelDesDatasources.Text = "Datasources:";
            // 
            // m_comboBoxDesDatasources
            // 
            this.m_comboBoxDesDatasources.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasources.FormattingEnabled = true;
            this.m_comboBoxDesDatasources.IncludeReadOnly = false;
            this.m_comboBoxDesDatasources.Location = new System.Drawing.Point(89, 20);
            this.m_comboBoxDesDatasources.Name = "m_comboBoxDesDatasources";
            this.m_comboBoxDesDatasources.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxDesDatasources.TabIndex = 1;
            this.m_comboBoxDesDatasources.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxDesDatasources_SelectionChangeCommitted);
            // 
            // m_uiLabelDatasets
            // 
            this.m_uiLabelDatasets.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_uiLabelDatasets.AutoSize = true;
            this.m_uiLabelDatasets.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelDatasets.Location = new System.Drawing.Point(322, 23);
            this.m_uiLabelDatasets.Name = "m_uiLabelDatasets";
            this.m_uiLabelDatasets.Size = new System.Drawing.Size(59, 12);
            this.m_uiLabelDatasets.TabIndex = 2;
            this.m_uiLabelDatasets.Text = "Datasets:";
            // 
            // m_comboBoxDesDatasets
            // 
            this.m_comboBoxDesDatasets.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDesDatasets.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasets.FormattingEnabled = true;
            this.m_comboBoxDesDatasets.Location = new System.Drawing.Point(407, 20);
            this.m_comboBoxDesDatasets.Name = "m_comboBoxDesDatasets";
            this.m_comboBoxDesDatasets.Size = new System.Drawing.Size(126, 22);
            this.m_comboBoxDesDatasets.TabIndex = 3;
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_toolStrip);
            this.m_groupBoxSourceData.Controls.Add(this.m_dataGridView);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(13, 70);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(539, 274);
            this.m_groupBoxSourceData.TabIndex = 1;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_groupBoxTargetData
            // 
            this.m_groupBoxTargetData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTargetData.Controls.Add(this.m_uiLabelDesDatasources);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxDesDatasources);
            this.m_groupBoxTargetData.Controls.Add(this.m_comboBoxDesDatasets);
            this.m_groupBoxTargetData.Controls.Add(this.m_uiLabelDatasets);
            this.m_groupBoxTargetData.Location = new System.Drawing.Point(13, 12);
            this.m_groupBoxTargetData.Name = "m_groupBoxTargetData";
            this.m_groupBoxTargetData.Size = new System.Drawing.Size(539, 52);
            this.m_groupBoxTargetData.TabIndex = 0;
            this.m_groupBoxTargetData.TabStop = false;
            this.m_groupBoxTargetData.Text = "TargetData";
            // 
            // m_columnResult
            // 
            this.m_columnResult.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnResult.HeaderText = "Result";
            this.m_columnResult.Name = "m_columnResult";
            this.m_columnResult.ReadOnly = true;
            this.m_columnResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDatasource.ReadOnly = true;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            // 
            // m_columnIndex
            // 
            this.m_columnIndex.HeaderText = "Index";
            this.m_columnIndex.Name = "m_columnIndex";
            this.m_columnIndex.ReadOnly = true;
            this.m_columnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnIndex.Width = 50;
            // 
            // _FormRasterUpdate
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(562, 391);
            this.Controls.Add(this.m_groupBoxTargetData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_uiCheckBoxAutoCloseDialog);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRasterUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RasterUpdate";
            this.Load += new System.EventHandler(this._FormRasterUpdate_Load);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxTargetData.ResumeLayout(false);
            this.m_groupBoxTargetData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region 窗体事件
        /// <summary>
        /// Resources must be applied first, because InitializeResources also hides the result
        /// column and checks the auto-close box before the target lists are filled.
        /// </summary>
        private void _FormRasterUpdate_Load(object sender, EventArgs e)
        {
            // Sets images, localized captions and the initial checkbox and column state.
            InitializeResources();
            // Fills the target dataset box for whatever datasource is selected and enables or
            // disables the add-datasets button accordingly.
            InitializeDesDatasets();

            // The image lists are only needed once the user adds rows, so taking them last is
            // enough.
            m_datasetImageList = UI.CommonToolkit.ImageWrap.DatasetTypeImageList;
            m_datasourceImageList = UI.CommonToolkit.ImageWrap.DatasourceTypeImageList;
        }

        /// <summary>
        /// Rebuilds the target dataset list whenever the user commits a different target
        /// datasource; the combo box is disabled while rows exist, so this only runs on an empty
        /// grid.
        /// </summary>
        private void m_comboBoxDesDatasources_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                InitializeDesDatasets();
            }
            catch (Exception ex)
            {
                // Only the exception message is written here, whereas the other handlers write the
                // stack trace.
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }

        /// <summary>
        /// Double-clicking the grid is a shortcut for adding datasets. It is guarded because
        /// ShowDatasetBrowseForm reads the selected target's type and would throw with no target
        /// selected.
        /// </summary>
        private void m_dataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_comboBoxDesDatasets.SelectedDataset != null)
                {
                    ShowDatasetBrowseForm();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        /// <summary>
        /// No null check here: the button is enabled only when InitializeDesDatasets found a
        /// selected target dataset, which ShowDatasetBrowseForm needs for its type filter.
        /// </summary>
        private void m_toolStripButtonAddDatasets_Click(object sender, EventArgs e)
        {
            try
            {
                ShowDatasetBrowseForm();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Delete removes every selected row, as the toolbar button does; a modified key such as
        /// Shift+Delete does not match KeyData and is ignored.
        /// </summary>
        private void m_dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    DeleteDatasets();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Removes the selected rows, renumbers the rest and refreshes the enabled states.
        /// </summary>
        private void m_toolStripButtonDeleteDatasets_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteDatasets();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Marks every row selected; with FullRowSelect this selects whole rows, which the move and
        /// delete code works on.
        /// </summary>
        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Inverts each row's selection individually, so a grid with rows 1 and 3 of 3 selected
        /// ends with only row 2 selected.
        /// </summary>
        private void m_toolStripButtonSelectReverse_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    row.Selected = !row.Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// The whole block moves together or not at all: if any selected row is already at index 0,
        /// nothing moves. For example, with rows 0 and 2 selected, row 2 stays put.
        /// </summary>
        private void m_toolStripButtonMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count>0)
                {
                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                       if (row.Index == 0)
                        {
                            return;
                        } 
                    }
                    DataGridViewRowMove(-1);
                }               
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirror of move-up: any selected row already on the last index cancels the whole move, so
        /// selected rows keep their relative spacing.
        /// </summary>
        private void m_toolStripButtonMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                    {
                        if (row.Index == m_dataGridView.Rows.Count - 1)
                        {
                            return;
                        }
                    }
                    DataGridViewRowMove(1);
                }                
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Runs on the progress form's worker through DoWork. Dataset rows are validated and
        /// updated directly, while file rows only add an import setting; all settings then run in
        /// one DataImport after the loop. The return value starts true and is cleared only by a
        /// failed dataset row, and the OK handler uses it to decide whether to auto-close.
        /// </summary>
        private bool DoUpdate()
        {
            bool result = true;
            try
            {
                // One DataImport serves the whole run; its ImportSettings collection collects one
                // entry for each supported file row.
                DataImport dataImport = new DataImport();
                ImportSettings importSettings = dataImport.ImportSettings;
                // The target is read once for the dataset branch, and file rows read it again per
                // row from the same combo box, which is disabled while rows exist.
                SuperMap.Data.Dataset desDataset = this.m_comboBoxDesDatasets.SelectedDataset;

                // Restarts the progress counter and reveals the result column, which stays hidden
                // from load until the first run.
                m_currentRowIndex = 0;
                this.m_columnResult.Visible = true;

                // Walks from the last row to the first; m_currentRowIndex counts upward
                // separately, so progress numbers grow while the rows are taken bottom-up.
                for (int i = this.m_dataGridView.Rows.Count - 1; i >= 0; i--)
                {
                    // Cancellation is checked before each row, so a row already being updated
                    // finishes before the loop stops.
                    if (m_cancelProgress)
                    {
                        break;
                    }

                    // Usage start is recorded for every row of either kind; only dataset rows
                    // record a matching success or failure inside this loop.
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.ImportGridDataset_FromRaster);

                    // Every row gets its Tag when added, FromFile in AddFiles and FromDataset in
                    // ShowDatasetBrowseForm, so the unboxing cast always has a value.
                    if ((UpdateType)this.m_dataGridView.Rows[i].Tag == UpdateType.FromFile)
                    {
                        DataGridViewRow tempRow = this.m_dataGridView.Rows[i];
                        SuperMap.Data.Dataset tempDestDataset = this.m_comboBoxDesDatasets.SelectedDataset;
                        SuperMap.Data.Datasource tempDatasource = this.m_comboBoxDesDatasources.SelectedDatasource;
                        // For file rows the datasource cell holds the full path and its Tag the
                        // extension from Path.GetExtension; for example, C:\maps\a.tif gives
                        // ".tif".
                        string tempSourceFileName = (tempRow.Cells[this.m_columnDatasource.Index] as DataGridViewImageAndTextCell).StringValue;
                        string extName = tempRow.Cells[this.m_columnDatasource.Index].Tag.ToString();

                        // Equals ignores case, so ".TIF" or ".Png" matches its branch. Any other
                        // extension adds no import setting and gets no result.
                        if (extName.Equals(".img", StringComparison.OrdinalIgnoreCase))
                        {
                            // ImportingAsGrid follows the target's type, so the file is read as
                            // grid values when the target is a grid and as imagery when it is an
                            // image dataset.
                            ImportSettingIMG importSettingIMG = new ImportSettingIMG();
                            importSettingIMG.ImportingAsGrid = tempDestDataset.Type==DatasetType.Grid;
                            importSettingIMG.SourceFilePath = tempSourceFileName;
                            importSettingIMG.TargetDatasetName = tempDestDataset.Name;
                            importSettingIMG.TargetDatasource = tempDatasource;
                            // Appending under the target dataset's own name is how a file lands in
                            // the chosen target, keeping its data. The target's encode type is copied
                            // so the written data keeps the target's encoding.
                            importSettingIMG.ImportMode = ImportMode.Append;

                            // Only the IMG branch sets a multi-band mode, choosing Composite, and
                            // it is also the only branch that sets no world file.
                            importSettingIMG.MultiBandImportMode = MultiBandImportMode.Composite;
                            importSettingIMG.TargetEncodeType = tempDestDataset.EncodeType;
                            importSettings.Add(importSettingIMG);
                        }
                        else if (extName.Equals(".png", StringComparison.OrdinalIgnoreCase))
                        {
                            ImportSettingPNG importSettingPNG = new ImportSettingPNG();
                            importSettingPNG.ImportingAsGrid = tempDestDataset.Type == DatasetType.Grid;
                            importSettingPNG.SourceFilePath = tempSourceFileName;
                            importSettingPNG.TargetDatasetName = tempDestDataset.Name;
                            importSettingPNG.TargetDatasource = tempDatasource;
                            importSettingPNG.ImportMode = ImportMode.Append;
                            importSettingPNG.TargetEncodeType = tempDestDataset.EncodeType;
                            // The world file is expected beside the image with its extension
                            // swapped; for example, D:\m\x.png gives D:\m\x.tfw. The same ".tfw"
                            // rule is used for TIF, JPG, GIF and BMP.
                            importSettingPNG.WorldFilePath = tempSourceFileName.Replace(extName, ".tfw");
                            importSettings.Add(importSettingPNG);
                        }
                        else if (extName.Equals(".tif", StringComparison.OrdinalIgnoreCase) || extName.Equals(".tiff", StringComparison.OrdinalIgnoreCase))
                        {
                            ImportSettingTIF importSettingTIF = new ImportSettingTIF();
                            importSettingTIF.ImportingAsGrid = tempDestDataset.Type == DatasetType.Grid;
                            importSettingTIF.SourceFilePath = tempSourceFileName;
                            importSettingTIF.TargetDatasetName = tempDestDataset.Name;
                            importSettingTIF.TargetDatasource = tempDatasource;
                            importSettingTIF.ImportMode = ImportMode.Append;
                            importSettingTIF.TargetEncodeType = tempDestDataset.EncodeType;
                            importSettingTIF.WorldFilePath = tempSourceFileName.Replace(extName, ".tfw");
                            importSettings.Add(importSettingTIF);
                        }
                        else if (extName.Equals(".jpg", StringComparison.OrdinalIgnoreCase) || extName.Equals(".jpeg", StringComparison.OrdinalIgnoreCase))
                        {
                            ImportSettingJPG importSettingJPG = new ImportSettingJPG();
                            importSettingJPG.ImportingAsGrid = tempDestDataset.Type == DatasetType.Grid;
                            importSettingJPG.SourceFilePath = tempSourceFileName;
                            importSettingJPG.TargetDatasetName = tempDestDataset.Name;
                            importSettingJPG.TargetDatasource = tempDatasource;
                            importSettingJPG.ImportMode = ImportMode.Append;
                            importSettingJPG.TargetEncodeType = tempDestDataset.EncodeType;
                            importSettingJPG.WorldFilePath = tempSourceFileName.Replace(extName, ".tfw");
                            importSettings.Add(importSettingJPG);
                        }
                        else if (extName.Equals(".gif", StringComparison.OrdinalIgnoreCase))
                        {
                            ImportSettingGIF importSettingGIF = new ImportSettingGIF();
                            importSettingGIF.ImportingAsGrid = tempDestDataset.Type == DatasetType.Grid;
                            importSettingGIF.SourceFilePath = tempSourceFileName;
                            importSettingGIF.TargetDatasetName = tempDestDataset.Name;
                            importSettingGIF.TargetDatasource = tempDatasource;
                            importSettingGIF.ImportMode = ImportMode.Append;
                            importSettingGIF.TargetEncodeType = tempDestDataset.EncodeType;
                            importSettingGIF.WorldFilePath = tempSourceFileName.Replace(extName, ".tfw");
                            importSettings.Add(importSettingGIF);
                        }
                        else if (extName.Equals(".bmp", StringComparison.OrdinalIgnoreCase))
                        {
                            ImportSettingBMP importSettingBMP = new ImportSettingBMP();
                            importSettingBMP.ImportingAsGrid = tempDestDataset.Type == DatasetType.Grid;
                            importSettingBMP.SourceFilePath = tempSourceFileName;
                            importSettingBMP.TargetDatasetName = tempDestDataset.Name;
                            importSettingBMP.TargetDatasource = tempDatasource;
                            importSettingBMP.ImportMode = ImportMode.Append;
                            importSettingBMP.TargetEncodeType = tempDestDataset.EncodeType;
                            importSettingBMP.WorldFilePath = tempSourceFileName.Replace(extName, ".tfw");
                            importSettings.Add(importSettingBMP);
                        }
                    }
                    else
                    {

                        // Recorded before RasterUpdate so an exception inside it marks this row
                        // rather than another one.
                        this.m_index = i;
                        // Resolves the source by the datasource alias and dataset name that
                        // ShowDatasetBrowseForm wrote into the row; a renamed or closed source
                        // makes this lookup fail and drops to the outer catch.
                        SuperMap.Data.Dataset sourceDataset =
                            Application.ActiveApplication.Workspace
                            .Datasources[(this.m_dataGridView[this.m_columnDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue]
                            .Datasets[(this.m_dataGridView[this.m_columnDataset.Index, i] as DataGridViewImageAndTextCell).StringValue];

                        // Both checks below must pass before the update runs; each failure marks
                        // the row, logs the names and moves to the next row.
                        bool canUpdate = true;
                        //如果两个数据集范围不相交那么返回否

                        if (!desDataset.Bounds.HasIntersection(sourceDataset.Bounds))
                        {
                            result = false;
                            canUpdate = false;
                            this.m_dataGridView[m_columnResult.Index, i].Value = DataProcessResources.String_Update_Result_Failure_Aa;
                            // Refresh repaints at once so the row's result shows while the worker
                            // is still busy.
                            this.m_dataGridView.Refresh();
                            Application.ActiveApplication.Output.Output(
                                string.Format(DataProcessResources.String_Update_Result_Failure_Ab,
                                (this.m_dataGridView[this.m_columnDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue,
                                (this.m_dataGridView[this.m_columnDataset.Index, i] as DataGridViewImageAndTextCell).StringValue));
                            Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ImportGridDataset_FromRaster);
                            continue;
                        }
                        //如果所示通道不一致返回否
                        if (canUpdate)
                        {
                            // Grid targets need equal pixel formats; image targets need the same
                            // band count and the same format on each band (see
                            // CompareDatasetPixel).
                            canUpdate = CompareDatasetPixel(desDataset, sourceDataset);
                            if (!canUpdate)
                            {
                                result = false;
                                this.m_dataGridView[m_columnResult.Index, i].Value = DataProcessResources.String_Update_Result_Failure_Ba;
                                this.m_dataGridView.Refresh();
                                Application.ActiveApplication.Output.Output(
                                    string.Format(DataProcessResources.String_Update_Result_Failure_Bb,
                                    (this.m_dataGridView[this.m_columnDatasource.Index, i] as DataGridViewImageAndTextCell).StringValue,
                                    (this.m_dataGridView[this.m_columnDataset.Index, i] as DataGridViewImageAndTextCell).StringValue));
                                Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ImportGridDataset_FromRaster);
                                continue;
                            }
                        }

                        if (canUpdate)
                        {
                            // Start time for the elapsed time reported in the success message.
                            DateTime startTime = DateTime.Now;
                            try
                            {
                                // Subscribed only for this one update so progress comes from the
                                // active source; the finally block detaches it even when
                                // RasterUpdate throws.
                                sourceDataset.Stepped += sourceDataset_Stepped;
                                if (RasterUpdate(desDataset, sourceDataset))
                                {
                                    this.m_dataGridView[m_columnResult.Index, i].Value = DataProcessResources.String_Update_Result_Success_A;
                                    this.m_dataGridView.Refresh();
                                    // Elapsed time is formatted by _Toolkit.FormatTimeSpan before
                                    // it goes into the success message.
                                    string tempString = _Toolkit.FormatTimeSpan(DateTime.Now - startTime);
                                    Application.ActiveApplication.Output.Output(
                                        string.Format(DataProcessResources.String_Updata_Result_Success_B, 
                                        sourceDataset.Name, desDataset.Name, tempString));
                                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.ImportGridDataset_FromRaster);
                                }
                                else
                                {
                                    result = false;
                                    //返回false撤销动作会抛出异常可能是重绘的问题
                                    //故调用改方法
                                    sourceDataset_Stepped(null, new SteppedEventArgs(0, 0, this.Text, string.Empty, string.Empty));
                                    Application.ActiveApplication.Output.Output(string.Format(DataProcessResources.String_UpdateFalse,
                                        desDataset.Name));
                                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.ImportGridDataset_FromRaster);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception here is logged and the loop goes on to the next
                                // row; it does not clear the method's result.
                                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ImportGridDataset_FromRaster);

                            }
                            finally
                            {
                                sourceDataset.Stepped -= sourceDataset_Stepped;
                            }


                        }
                    }

                    // Counts a handled row for the progress percent; rows that fail a check skip
                    // this through continue.
                    m_currentRowIndex++;
                }

                // The batch runs once for every collected file; dataImport_Stepped reports its
                // progress and can cancel it.
                if (importSettings != null && importSettings.Count > 0)
                {
                    dataImport.Stepped += dataImport_Stepped;
                    // Run returns which settings succeeded and which failed; those lists are
                    // matched back to rows below.
                    ImportResult importResult = dataImport.Run();
                    dataImport.Stepped -= dataImport_Stepped;

                    // Results are matched to rows by an exact, case-sensitive comparison of the
                    // setting's source path with the full path stored in the datasource cell.
                    if (importResult.SucceedSettings != null && importResult.SucceedSettings.Length > 0)
                    {

                        for (int i = 0; i < importResult.SucceedSettings.Length; i++)
                        {
                            string tempFilePath = importResult.SucceedSettings[i].SourceFilePath;
                            for (int j = 0; j < this.m_dataGridView.RowCount; j++)
                            {
                                if ((this.m_dataGridView[this.m_columnDatasource.Index, j] as DataGridViewImageAndTextCell).StringValue.Equals(tempFilePath))
                                {
                                    this.m_dataGridView[this.m_columnResult.Index, j].Value = DataProcessResources.String_Update_Result_Success_A;
                                }
                            }
                            Application.ActiveApplication.Output.Output(
                                string.Format(DataProcessResources.String_Update_Result_SuccessC,
                                tempFilePath,this.m_comboBoxDesDatasets.SelectedDataset.Name));


                        }
                    }

                    // Failed settings are matched the same way, and each one writes a failure text
                    // and a log line naming the file and the target.
                    if (importResult.FailedSettings != null && importResult.FailedSettings.Length > 0)
                    {

                        for (int i = 0; i < importResult.FailedSettings.Length; i++)
                        {
                            string tempFilePath = importResult.FailedSettings[i].SourceFilePath;
                            for (int j = 0; j < this.m_dataGridView.RowCount; j++)
                            {
                                if ((this.m_dataGridView[this.m_columnDatasource.Index, j] as DataGridViewImageAndTextCell).StringValue.Equals(tempFilePath))
                                {
                                    this.m_dataGridView[this.m_columnResult.Index, j].Value = DataProcessResources.String_Update_Result_Fial;
                                }
                            }
                            Application.ActiveApplication.Output.Output(
                                string.Format(DataProcessResources.String_Update_Result_Fial_CA,
                                tempFilePath, this.m_comboBoxDesDatasets.SelectedDataset.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.ImportGridDataset_FromRaster);

            }
            finally
            {
                // Resets the shared counter and cancel flag however the run ended, so the next OK
                // click starts fresh.
                this.m_currentRowIndex = 0;
                this.m_cancelProgress = false;
            }

            return result;
        }

        /// <summary>
        /// Makes sure the progress form exists, then hands DoUpdate to its DoWork. The dialog
        /// closes only when DoWork returns true and auto-close is checked, so any failed dataset
        /// row keeps it open with the results visible.
        /// </summary>
        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                try
                {
                    ProgressForm();
                    if (m_progressForm.DoWork(DoUpdate))
                    {
                        if (m_uiCheckBoxAutoCloseDialog.Checked)
                        {
                            this.Close();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }

            }
            finally
            {
                // Restores the cursor even when the run throws.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 追加过程
        /// </summary>
        void dataImport_Stepped(object sender, ImportSteppedEventArgs e)
        {

            // Reports per-file progress from the batch import. The sub and total percent come
            // straight from the import event, and the caption names the file being appended.
            try
            {
                if (this.m_progressForm != null)
                {
                    m_progressForm.UpdateProgress(this.Text,e.Message, e.SubPercent,
                       string.Format(DataProcessResources.String_Update_Appending, e.CurrentTask.SourceFilePath),
                       e.TotalPercent, TimeSpan.Zero);
                }

                // Setting e.Cancel stops the import, and the flag also stops the row loop if it is
                // still running.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_cancelProgress = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Hooked once in ProgressForm; only raises the flag, and DoUpdate and the stepped handlers
        /// act on it.
        /// </summary>
        void m_formProgressBar_CancelBuilding(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_cancelProgress = true;
        }

        /// <summary>
        /// Reports progress for one dataset update. The overall percent is the handled-row share
        /// using integer division: with 5 rows and 2 handled it is (2*100)/5 = 40, and the step
        /// label shows row 3. DoUpdate also calls it directly with a null sender and 0 percent.
        /// </summary>
        void sourceDataset_Stepped(object sender, SteppedEventArgs e)
        {
            if (this.m_progressForm != null)
            {
                m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent,
                   string.Format(DataProcessResources.String_Message_StepDataset, (m_currentRowIndex + 1).ToString()),
                  (m_currentRowIndex * 100) / m_dataGridView.RowCount, e.RemainTime);
            }
                // Cancels the running update when the progress form is gone or the user cancelled,
                // and raises the shared flag so no further rows start.
                if (m_progressForm == null || m_progressForm.IsCancel)
                {
                    e.Cancel = true;
                    m_cancelProgress = true;
                }
        }
        #endregion
        /// <summary>
        /// 初始化控件资源
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                this.m_toolStripButtonAddDatasets.Image = Resources.Image_ToolButton_Add;
                this.m_toolStripButtonAddFile.Image = Resources.Image_ToolButton_New;
                this.m_toolStripButtonDeleteDatasets.Image = Resources.Image_ToolButton_Delete;
                this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
                this.m_toolStripButtonSelectReverse.Image = Resources.Image_ToolButton_SelectInverse;
                this.m_toolStripButtonMoveUp.Image = Resources.Image_ToolButton_MoveUp;
                this.m_toolStripButtonMoveDown.Image = Resources.Image_ToolButton_MoveDown;
                
                this.Text = DataProcessResources.String_formGridUpdata;
                this.m_groupBoxTargetData.Text = Resources.String_GroupBox_TargetData;
                this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
                this.m_uiLabelDesDatasources.Text = Resources.String_Label_TargetDatasource;
                this.m_uiLabelDatasets.Text = Resources.String_Label_TargetDataset;

                this.m_toolStripButtonAddDatasets.Text = Resources.String_ToolBar_Add;
                this.m_toolStripButtonAddFile.Text = Resources.String_ToolBar_AddFile;
                this.m_toolStripButtonDeleteDatasets.Text = Resources.String_ToolBar_Delete;
                this.m_toolStripButtonSelectAll.Text = DataProcessResources.String_SelectAll;
                this.m_toolStripButtonSelectReverse.Text = Resources.String_ToolBar_SelectInverse;
                this.m_toolStripButtonMoveUp.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveUp;
                this.m_toolStripButtonMoveDown.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_MoveDown;

                this.m_columnIndex.HeaderText = Resources.String_ColumnHeader_Index;
                this.m_columnIndex.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_columnIndex.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.m_columnDatasource.HeaderText = Resources.String_ColumnHeader_SourceDatasource;
                this.m_columnDataset.HeaderText = Resources.String_ColumnHeader_SourceDataset;
                this.m_columnResult.HeaderText = DataProcessResources.String_ColumnHeader_Result;

                this.m_uiCheckBoxAutoCloseDialog.Text = Resources.String_CheckBox_CloseDialog;
                this.m_uiButtonOK.Text = Resources.String_Button_OK;
                this.m_uiButtonCancel.Text = Resources.String_Button_Cancel;

                this.m_uiCheckBoxAutoCloseDialog.Checked = true;
                m_columnResult.Visible = false;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

        }

        /// <summary>
        /// 初始化目标数据集下拉框
        /// </summary>
        private void InitializeDesDatasets()
        {
            // Limits the target list to grid and image datasets, binds it to the selected
            // datasource or empties it, and selects the first entry when nothing is selected.
            try
            {
                //将要修改的数据集类型为 DatasetType.Grid DatasetType.Image
                m_comboBoxDesDatasets.DatasetTypes = new[]{DatasetType.Grid,DatasetType.Image};

                if (m_comboBoxDesDatasources.SelectedDatasource != null)
                {
                    //设置数据集下拉框选中的数据源
                    m_comboBoxDesDatasets.Datasource = m_comboBoxDesDatasources.SelectedDatasource;
                }
                else
                {
                    // With no datasource selected the list is emptied, so SelectedDataset stays
                    // null and the add-datasets button below is disabled.
                    this.m_comboBoxDesDatasets.Items.Clear();
                }

                //设置数据集下拉框的第0个为选中项
                if (this.m_comboBoxDesDatasets.SelectedDataset == null && this.m_comboBoxDesDatasets.Items.Count > 0)
                {
                    this.m_comboBoxDesDatasets.SelectedIndex = 0;
                }


                // Enabling add-datasets only when a target exists protects ShowDatasetBrowseForm
                // and the toolbar handler, which read the target's type without checking for null.
                this.m_toolStripButtonAddDatasets.Enabled = (this.m_comboBoxDesDatasets.SelectedDataset != null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Returns the datasource's datasets whose type is in the given list, in datasource order.
        /// A null datasource gives an empty array, and an exception is logged and returns whatever
        /// was collected so far.
        /// </summary>
        private Dataset[] GetSpecifiedDatasets(Datasource datasource, List<DatasetType> types)
        {
            List<Dataset> datasets = new List<Dataset>();

            try
            {
                if (datasource != null)
                {
                    for (int i = 0; i < datasource.Datasets.Count; i++)
                    {
                        if (types.Contains(datasource.Datasets[i].Type))
                        {
                            datasets.Add(datasource.Datasets[i]);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return datasets.ToArray();
        }

        /// <summary>
        /// 弹出数据集选择窗体
        /// </summary>
        private void ShowDatasetBrowseForm()
        {
            // Tracks whether any new row was added, so control states are refreshed only when the
            // grid changed.
            bool isAddDataset=false;
            List<DatasetType> types = new List<DatasetType>();
            // The browse dialog offers only the target's own type, so a grid target can take only
            // grids and an image target only images; CompareDatasetPixel's casts rely on this.
            types.Add(m_comboBoxDesDatasets.SelectedDataset.Type);
            FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
            formDatasetBrowse.DatasetTypes = types.ToArray();
            // New rows are the only ones left selected after this branch, so a following move or
            // delete acts on what was just added.
            if (formDatasetBrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //消除选择状态
                foreach (DataGridViewRow deSelectRow in this.m_dataGridView.SelectedRows)
                {
                    deSelectRow.Selected = false;
                }

                //往GridView中添加数据集
                foreach (Dataset dataset in formDatasetBrowse.ListDatasets)
                {
                    // Skips sources already listed (same datasource alias and dataset name) and
                    // the target dataset itself, which cannot be its own source.
                    if (!CheckDatasetExisted(m_dataGridView, dataset.Datasource.Alias, dataset.Name)&&!m_comboBoxDesDatasets.SelectedDataset.Equals(dataset))
                    {
                        int imageIndex;
                        Image datasetImage;
                        int index;
                        Image datasourceImage;
                        int rowIndex;

                        // Icons come from the lists taken in Load, indexed by dataset type and
                        // datasource engine type.
                        imageIndex = UI.CommonToolkit.ImageWrap.GetDatasetImageIndexByType(dataset.Type);
                        datasetImage = m_datasetImageList.Images[imageIndex];
                        index = UI.CommonToolkit.ImageWrap.GetDatasourceImageIndexByType(dataset.Datasource.EngineType);
                        datasourceImage = m_datasourceImageList.Images[index];
                        rowIndex = m_dataGridView.Rows.Add();
                        isAddDataset = true;
                        this.m_dataGridView.Rows[rowIndex].Tag = UpdateType.FromDataset;
                        // Rows.Count is read after Add, so a row placed at index 2 is numbered
                        // "3".
                        this.m_dataGridView[this.m_columnIndex.Index, rowIndex].Value = m_dataGridView.Rows.Count.ToString();
                        (this.m_dataGridView[this.m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue =
                            dataset.Datasource.Alias;
                        (this.m_dataGridView[this.m_columnDatasource.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = datasourceImage;
                        (this.m_dataGridView[this.m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).StringValue =
                            dataset.Name;
                        (this.m_dataGridView[this.m_columnDataset.Index, rowIndex] as DataGridViewImageAndTextCell).ImageValue = datasetImage;
                        m_dataGridView.Rows[rowIndex].Selected = true;

                    }
                }

                // Locks the target boxes and enables the toolbar and OK once rows exist.
                if (isAddDataset)
                {
                    UpdateControlEnabledStatus();
                }
            }
        }


        /// <summary>
        /// 判断数据源+数据集在DataGridView中是否已经存在
        /// </summary>
        /// <param name="dataGridView">需要遍历的DataGridView</param>
        /// <param name="datasourceName">数据源名称</param>
        /// <param name="datasetName">数据集名称</param>
        /// <returns>如果已经存在返回true,否则返回false</returns>
        private bool CheckDatasetExisted(DataGridView dataGridView, string datasourceName, string datasetName)
        {
            // Matches on both cells, because dataset names repeat across datasources; string
            // comparison is exact and case-sensitive. An exception is logged and treated as not
            // found.
            bool exist;

            try
            {
                exist = false;
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if ((row.Cells[this.m_columnDatasource.Index] as DataGridViewImageAndTextCell).StringValue.Equals(datasourceName)
                        && (row.Cells[this.m_columnDataset.Index] as DataGridViewImageAndTextCell).StringValue.Equals(datasetName))
                    {
                        exist = true;
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace);
                exist = false;
            }

            return exist;
        }

        /// <summary>
        /// 判断文件是否已经存在
        /// </summary>
        /// <param name="dataGridView">需要遍历的DataGridView</param>
        /// <param name="fileName">文件名称</param>
        /// <returns>如果已经存在返回true,否则返回false</returns>
        private bool CheckFileExisted(DataGridView dataGridView, string fileName)
        {
            // Compares the full path with the datasource cell of every row, so the same file
            // picked twice is listed once. Paths differing only in letter case count as different
            // files.
            bool exist;

            try
            {
                exist = false;
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if ((row.Cells[this.m_columnDatasource.Index] as DataGridViewImageAndTextCell).StringValue.Equals(fileName))
                    {
                        exist = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

                exist = false;
            }


            return exist;
        }

        /// <summary>
        /// 删除数据集
        /// </summary>
        private void DeleteDatasets()
        {
            // Does nothing without a selection; otherwise removes the selected rows and renumbers
            // the rest from 1 so the index column stays continuous.
            if (m_dataGridView.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in m_dataGridView.SelectedRows)
                {
                    m_dataGridView.Rows.Remove(row);
                }

                for (int i = 0; i < m_dataGridView.RowCount; i++)
                {
                    this.m_dataGridView[this.m_columnIndex.Index, i].Value = (i + 1).ToString();
                }
                // Removing the last row unlocks the target boxes and disables OK and the row
                // tools.
                UpdateControlEnabledStatus();

            }
        }

        /// <summary>
        /// 根据列表中的行数更新控件的可用状态
        /// </summary>
        private void UpdateControlEnabledStatus()
        {

            // The target can change only on an empty grid, because every listed dataset was
            // filtered against the current target's type.
            this.m_comboBoxDesDatasources.Enabled = (this.m_dataGridView.Rows.Count <= 0);
            this.m_comboBoxDesDatasets.Enabled = (this.m_dataGridView.Rows.Count <= 0);
            m_toolStripButtonDeleteDatasets.Enabled = (m_dataGridView.Rows.Count >0);
            m_toolStripButtonSelectAll.Enabled = (m_dataGridView.Rows.Count > 0);
            m_toolStripButtonSelectReverse.Enabled = (m_dataGridView.Rows.Count > 0);
            m_toolStripButtonMoveUp.Enabled = (m_dataGridView.Rows.Count > 0);
            m_toolStripButtonMoveDown.Enabled = (m_dataGridView.Rows.Count > 0);
            this.m_uiButtonOK.Enabled = (m_dataGridView.Rows.Count > 0);
        }

        /// <summary>
        /// 比较两个数据集的象素格式
        /// </summary>
        /// <param name="desDataset"></param>
        /// <param name="sourceDataset"></param>
        /// <returns>如果两个数据集的象素格式一样，返回true，如果不一样，返回false</returns>
        private bool CompareDatasetPixel(Dataset desDataset, Dataset sourceDataset)
        {
            // Starts false, so targets of other types, image datasets with zero bands and any cast
            // exception all count as incompatible.
            bool result = false;
            try
            {
                if (desDataset.Type == DatasetType.Grid)
                {
                    // Grid datasets carry a single pixel format, and equality is the whole test.
                    result = ((DatasetGrid)desDataset).PixelFormat == ((DatasetGrid)sourceDataset).PixelFormat;
                }
                else if (desDataset.Type == DatasetType.Image)
                {
                    DatasetImage desDatasetImage = (DatasetImage)desDataset;
                    DatasetImage sourceDatasetImage = (DatasetImage)sourceDataset;
                    // Bands are compared pairwise after the counts match; for example, two 3-band
                    // images whose band 1 formats differ return false at i = 1.
                    if (sourceDatasetImage.BandCount == desDatasetImage.BandCount && desDatasetImage.BandCount > 0)
                    {
                        result = true;
                        for (int i = 0; i < desDatasetImage.BandCount; i++)
                        {
                            if (desDatasetImage.GetPixelFormat(i) != sourceDatasetImage.GetPixelFormat(i))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// 初始化进度条窗体
        /// </summary>
        private void ProgressForm()
        {
            // Created lazily and kept for the dialog's lifetime, so CancelBuilding is hooked
            // exactly once however many times OK is clicked.
            try
            {
                if (m_progressForm == null)
                {
                    m_progressForm = new FormProgressTotalAsyn<bool>();
                    m_progressForm.Text = this.Text;
                    m_progressForm.TopMost = false;
                    this.m_progressForm.CancelBuilding += (m_formProgressBar_CancelBuilding);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 栅格数据集更新
        /// </summary>
        /// <param name="desDataset">目标数据集</param>
        /// <param name="sourceDataset">源数据集</param>
        /// <returns></returns>
        private bool RasterUpdate(Dataset desDataset, Dataset sourceDataset)
        {
            // Dispatches on the target's type and returns false for any other type. On an
            // exception it writes a failure text into row m_index and logs the stack trace, and
            // the caller still sees false.
            bool result = false;
            try
            {
                if (desDataset.Type == DatasetType.Grid)
                {
                    result = ((DatasetGrid)desDataset).Update(sourceDataset as DatasetGrid);
                }
                else if (desDataset.Type == DatasetType.Image)
                {
                    result = ((DatasetImage)desDataset).Update(sourceDataset as DatasetImage);
                }
            }
            catch (Exception ex)
            {
                this.m_dataGridView[m_columnResult.Index, m_index].Value = DataProcessResources.String_Update_Result_Failure_C;
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return result;
        }

        /// <summary>
        /// DataGridViewRow上下移动
        /// </summary>
        /// <param name="upOrDown">如果为-1则表示切换与上一行的数据;
        /// 如果是1则表示切换与下一行的数据</param>
        private void DataGridViewRowMove(int upOrDown)
        {
            // Swaps each selected row with its neighbour in the move direction by moving the
            // neighbour, not the selected row, so selected rows keep their selection.
            List<int> lstRowIndex = new List<int>();
            //排序[关系到在个过程中上一行数据与下一行数据，以及移动结束后更新选择状态]
            foreach (DataGridViewRow rowLoop in m_dataGridView.SelectedRows)
            {
                lstRowIndex.Add(rowLoop.Index);
            }
            // After ordering, and reversing for a downward move, the row nearest the moving edge
            // is handled first so a neighbour is never itself a selected row still waiting to
            // move. For rows A,B,C,D with C and D moving up: B is reinserted at 2, giving A,C,B,D,
            // then at 3, giving A,C,D,B.
            lstRowIndex.Sort(new Int32Comparer());
            if (upOrDown == 1)
            {
                lstRowIndex.Reverse();
            }
            //移动
            DataGridViewRow selectedRow;
            for (int i = 0; i < lstRowIndex.Count; i++)
            {
                //切换行
                selectedRow = m_dataGridView.Rows[lstRowIndex[i] + upOrDown];
                // Removing the neighbour shifts everything below it up by one, so inserting at the
                // selected row's old index places the neighbour just past it.
                m_dataGridView.Rows.RemoveAt(lstRowIndex[i] + upOrDown);
                m_dataGridView.Rows.Insert(lstRowIndex[i], selectedRow);

                //移动后重新设置滚动条位置
                if (lstRowIndex[0] >= lstRowIndex[lstRowIndex.Count - 1])
                {
                    if (i == lstRowIndex.Count - 1 && lstRowIndex[i] != 0)
                    {
                        m_dataGridView.FirstDisplayedScrollingRowIndex = lstRowIndex[i] - 1;
                    }
                }
                else if (lstRowIndex[0] < lstRowIndex[lstRowIndex.Count - 1] && i == 0 && lstRowIndex[i] != 0)
                {
                    m_dataGridView.FirstDisplayedScrollingRowIndex = lstRowIndex[i] - 1;
                }
            }

            //移动后排序
            for (int i = 0; i < m_dataGridView.RowCount; i++)
            {
                // Renumbers every row after the move; rows are numbered by position, never by
                // insertion order.
                m_dataGridView[this.m_columnIndex.Index, i].Value = i+1;
            }
        }

        private void m_toolStripButtonAddFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Multi-select is allowed, and the filter text comes from the resource string that
                // lists the accepted raster types.
                OpenFileDialog dlgOpenFiles = new OpenFileDialog();
                // 栅格文件类型可在此添加
                dlgOpenFiles.Filter = DataProcessResources.String_Filter_GridUpdate_FileTypes;
                dlgOpenFiles.CheckFileExists = true;
                dlgOpenFiles.Multiselect = true;

                if (dlgOpenFiles.ShowDialog() == DialogResult.OK)
                {
                    // Adding files is not gated on a target being selected; the target's type and
                    // encoding are only read when DoUpdate runs.
                    AddFiles(dlgOpenFiles.FileNames);
                    m_dataGridView.Invalidate();
                    UpdateControlEnabledStatus();
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Adds one file row for each path not already listed. The dataset cell shows the file name
        /// and the datasource cell the full path, which DoUpdate uses as the source path and as the
        /// key when matching import results. The row Tag marks it as a file row, and the datasource
        /// cell Tag stores the extension that picks the import setting type.
        /// </summary>
        private void AddFiles(string[] fileNames)
        {
            try
            {
                if (fileNames != null && fileNames.Length > 0)
                {
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        string fileName = fileNames[i];

                        if (!CheckFileExisted(m_dataGridView, fileName))
                        {
                            int index;

                            index = m_dataGridView.Rows.Add();
                            // Rows.Add returns the new row's index, so the displayed number is
                            // that index plus one.
                            this.m_dataGridView[this.m_columnIndex.Index, index].Value = index + 1;
                            (this.m_dataGridView[this.m_columnDataset.Index, index] as DataGridViewImageAndTextCell).StringValue =
                                System.IO.Path.GetFileName(fileName);
                            (this.m_dataGridView[this.m_columnDataset.Index, index] as DataGridViewImageAndTextCell).ImageValue = SuperMap.Desktop.UI.Properties.ControlsResources.Image_GeoCoordSysFile16;
                            (this.m_dataGridView[this.m_columnDatasource.Index, index] as DataGridViewImageAndTextCell).StringValue = fileName;
                            (this.m_dataGridView[this.m_columnDatasource.Index, index] as DataGridViewImageAndTextCell).ImageValue = SuperMap.Desktop.UI.Properties.ControlsResources.Image_Folder16;
                            this.m_dataGridView.Rows[index].Tag = UpdateType.FromFile;
                            // Path.GetExtension keeps the leading dot, matching the ".img", ".png"
                            // and similar comparisons in DoUpdate.
                            string tempString = System.IO.Path.GetExtension(fileName);
                            //存储文件扩展名
                            m_dataGridView[this.m_columnDatasource.Index, index].Tag = tempString;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
    }
}
