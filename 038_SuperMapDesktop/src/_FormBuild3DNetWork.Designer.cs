using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.Data;
using System.Collections.Generic;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
	public class _FormBuild3DNetWork : SuperMap.Desktop.UI.UIForm
	{
		 private IContainer components = null;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointSourceData;
		 private SuperMap.Desktop.UI.UILabel m_labelDataSetLine;
		 private SuperMap.Desktop.UI.UILabel m_labelDataSetPoint;
		 private SuperMap.Desktop.UI.UILabel m_labelPointDataSource;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointField;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineField;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSplitSet;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultsSet;
		 private SuperMap.Desktop.UI.UILabel m_labelResultDataSource;
		 private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultTargetDatasource;
		 private SuperMap.Desktop.UI.UILabel m_labelResultDataSet;
		 private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataSetName;
		 private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSplitTolerance;
		 private SuperMap.Desktop.UI.UILabel m_labelSplitTolerance;
		 private SuperMap.Desktop.UI.UICheckBox m_checkBoxLineSplitLine;
		 private SuperMap.Desktop.UI.UICheckBox m_checkBoxPointSplitLine;
		 private SuperMap.Desktop.UI.UIButton m_buttonOK;
		 private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		 private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasourcePoint;
		 private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxLineTargetDataset;
		 private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxPointTargetDataset;
		 private System.Windows.Forms.DataGridView m_dataGridViewPointField;
		 private System.Windows.Forms.DataGridView m_dataGridViewLineField;
		 private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineSourceData;
		 private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasourceLine;
		 private SuperMap.Desktop.UI.UILabel m_labelLineDataSource;
		 private ErrorProvider m_errorProvider;
		 private DataGridViewCheckBoxImageAndTextColumn m_columnPointCheckState;
		 private DataGridViewTextBoxColumn m_columnPointField;
		 private DataGridViewTextBoxColumn m_columnPointFieldType;
		 private DataGridViewCheckBoxImageAndTextColumn m_columnLineCheckState;
		 private DataGridViewTextBoxColumn m_columnLineField;
		 private DataGridViewTextBoxColumn m_columnLineFieldType;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxPointSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxPointTargetDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxTargetDatasourcePoint = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataSetPoint = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPointDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLineTargetDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataSetLine = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointField = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_dataGridViewPointField = new System.Windows.Forms.DataGridView();
            this.m_columnPointCheckState = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnPointField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnPointFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxLineField = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_dataGridViewLineField = new System.Windows.Forms.DataGridView();
            this.m_columnLineCheckState = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_columnLineField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnLineFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxSplitSet = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSplitTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSplitTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxLineSplitLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxPointSplitLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxResultsSet = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxResultDataSetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataSet = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxLineSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxTargetDatasourceLine = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelLineDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_groupBoxPointSourceData.SuspendLayout();
            this.m_groupBoxPointField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointField)).BeginInit();
            this.m_groupBoxLineField.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLineField)).BeginInit();
            this.m_groupBoxSplitSet.SuspendLayout();
            this.m_groupBoxResultsSet.SuspendLayout();
            this.m_groupBoxLineSourceData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxPointSourceData
            // 
            this.m_groupBoxPointSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointSourceData.Controls.Add(this.m_comboBoxPointTargetDataset);
            this.m_groupBoxPointSourceData.Controls.Add(this.m_comboBoxTargetDatasourcePoint);
            this.m_groupBoxPointSourceData.Controls.Add(this.m_labelDataSetPoint);
            this.m_groupBoxPointSourceData.Controls.Add(this.m_labelPointDataSource);
            this.m_groupBoxPointSourceData.Location = new System.Drawing.Point(18, 12);
            this.m_groupBoxPointSourceData.Name = "m_groupBoxPointSourceData";
            this.m_groupBoxPointSourceData.Size = new System.Drawing.Size(211, 81);
            this.m_groupBoxPointSourceData.TabIndex = 1;
            this.m_groupBoxPointSourceData.TabStop = false;
            this.m_groupBoxPointSourceData.Text = "SourceData";
            // 
            // m_comboBoxPointTargetDataset
            // 
            this.m_comboBoxPointTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxPointTargetDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPointTargetDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPointTargetDataset.FormattingEnabled = true;
            this.m_comboBoxPointTargetDataset.Location = new System.Drawing.Point(84, 46);
            this.m_comboBoxPointTargetDataset.Name = "m_comboBoxPointTargetDataset";
            this.m_comboBoxPointTargetDataset.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxPointTargetDataset.TabIndex = 3;
            // 
            // m_comboBoxTargetDatasourcePoint
            // 
            this.m_comboBoxTargetDatasourcePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxTargetDatasourcePoint.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasourcePoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasourcePoint.FormattingEnabled = true;
            this.m_comboBoxTargetDatasourcePoint.Location = new System.Drawing.Point(84, 18);
            this.m_comboBoxTargetDatasourcePoint.Name = "m_comboBoxTargetDatasourcePoint";
            this.m_comboBoxTargetDatasourcePoint.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxTargetDatasourcePoint.TabIndex = 2;
            // 
            // m_labelDataSetPoint
            // 
            this.m_labelDataSetPoint.AutoSize = true;
            this.m_labelDataSetPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataSetPoint.Location = new System.Drawing.Point(6, 49);
            this.m_labelDataSetPoint.Name = "m_labelDataSetPoint";
            this.m_labelDataSetPoint.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataSetPoint.TabIndex = 1;
            this.m_labelDataSetPoint.Text = "DataSet";
            // 
            // m_labelPointDataSource
            // 
            this.m_labelPointDataSource.AutoSize = true;
            this.m_labelPointDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPointDataSource.Location = new System.Drawing.Point(6, 21);
            this.m_labelPointDataSource.Name = "m_labelPointDataSource";
            this.m_labelPointDataSource.Size = new System.Drawing.Size(65, 12);
            this.m_labelPointDataSource.TabIndex = 1;
            this.m_labelPointDataSource.Text = "DataSource";
            // 
            // m_comboBoxLineTargetDataset
            // 
            this.m_comboBoxLineTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxLineTargetDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLineTargetDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLineTargetDataset.FormattingEnabled = true;
            this.m_comboBoxLineTargetDataset.Location = new System.Drawing.Point(84, 45);
            this.m_comboBoxLineTargetDataset.Name = "m_comboBoxLineTargetDataset";
            this.m_comboBoxLineTargetDataset.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxLineTargetDataset.TabIndex = 6;
            // 
            // m_labelDataSetLine
            // 
            this.m_labelDataSetLine.AutoSize = true;
            this.m_labelDataSetLine.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataSetLine.Location = new System.Drawing.Point(6, 48);
            this.m_labelDataSetLine.Name = "m_labelDataSetLine";
            this.m_labelDataSetLine.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataSetLine.TabIndex = 1;
            this.m_labelDataSetLine.Text = "DataSet";
            // 
            // m_groupBoxPointField
            // 
            this.m_groupBoxPointField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointField.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointField.Controls.Add(this.m_dataGridViewPointField);
            this.m_groupBoxPointField.Location = new System.Drawing.Point(235, 12);
            this.m_groupBoxPointField.Name = "m_groupBoxPointField";
            this.m_groupBoxPointField.Size = new System.Drawing.Size(338, 175);
            this.m_groupBoxPointField.TabIndex = 1;
            this.m_groupBoxPointField.TabStop = false;
            this.m_groupBoxPointField.Text = "PointField";
            // 
            // m_dataGridViewPointField
            // 
            this.m_dataGridViewPointField.AllowUserToAddRows = false;
            this.m_dataGridViewPointField.AllowUserToDeleteRows = false;
            this.m_dataGridViewPointField.AllowUserToResizeColumns = false;
            this.m_dataGridViewPointField.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewPointField.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewPointField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewPointField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewPointField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.m_columnPointCheckState, this.m_columnPointField, this.m_columnPointFieldType});
            this.m_dataGridViewPointField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewPointField.Location = new System.Drawing.Point(3, 17);
            this.m_dataGridViewPointField.Name = "m_dataGridViewPointField";
            this.m_dataGridViewPointField.RowHeadersVisible = false;
            this.m_dataGridViewPointField.RowTemplate.Height = 23;
            this.m_dataGridViewPointField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewPointField.Size = new System.Drawing.Size(332, 155);
            this.m_dataGridViewPointField.TabIndex = 1;
            this.m_dataGridViewPointField.TabStop = false;
            // 
            // m_columnPointCheckState
            // 
            this.m_columnPointCheckState.HaveHeaderCheckBox = false;
            this.m_columnPointCheckState.HeaderText = "";
            this.m_columnPointCheckState.Name = "m_columnPointCheckState";
            this.m_columnPointCheckState.ReadOnly = true;
            this.m_columnPointCheckState.Width = 40;
            // 
            // m_columnPointField
            // 
            this.m_columnPointField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnPointField.HeaderText = "Field";
            this.m_columnPointField.Name = "m_columnPointField";
            this.m_columnPointField.ReadOnly = true;
            this.m_columnPointField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnPointFieldType
            // 
            this.m_columnPointFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnPointFieldType.HeaderText = "FieldType";
            this.m_columnPointFieldType.Name = "m_columnPointFieldType";
            this.m_columnPointFieldType.ReadOnly = true;
            this.m_columnPointFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_groupBoxLineField
            // 
            this.m_groupBoxLineField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineField.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineField.Controls.Add(this.m_dataGridViewLineField);
            this.m_groupBoxLineField.Location = new System.Drawing.Point(235, 193);
            this.m_groupBoxLineField.Name = "m_groupBoxLineField";
            this.m_groupBoxLineField.Size = new System.Drawing.Size(338, 170);
            this.m_groupBoxLineField.TabIndex = 2;
            this.m_groupBoxLineField.TabStop = false;
            this.m_groupBoxLineField.Text = "LineField";
            // 
            // m_dataGridViewLineField
            // 
            this.m_dataGridViewLineField.AllowUserToAddRows = false;
            this.m_dataGridViewLineField.AllowUserToDeleteRows = false;
            this.m_dataGridViewLineField.AllowUserToResizeColumns = false;
            this.m_dataGridViewLineField.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewLineField.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewLineField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewLineField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewLineField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]{this.m_columnLineCheckState, this.m_columnLineField, this.m_columnLineFieldType});
            this.m_dataGridViewLineField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridViewLineField.Location = new System.Drawing.Point(3, 17);
            this.m_dataGridViewLineField.Name = "m_dataGridViewLineField";
            this.m_dataGridViewLineField.RowHeadersVisible = false;
            this.m_dataGridViewLineField.RowTemplate.Height = 23;
            this.m_dataGridViewLineField.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewLineField.Size = new System.Drawing.Size(332, 150);
            this.m_dataGridViewLineField.TabIndex = 1;
            this.m_dataGridViewLineField.TabStop = false;
            // 
            // m_columnLineCheckState
            // 
            this.m_columnLineCheckState.HaveHeaderCheckBox = false;
            this.m_columnLineCheckState.HeaderText = "";
            this.m_columnLineCheckState.Name = "m_columnLineCheckState";
            this.m_columnLineCheckState.ReadOnly = true;
            this.m_columnLineCheckState.Width = 40;
            // 
            // m_columnLineField
            // 
            this.m_columnLineField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnLineField.HeaderText = "Field";
            this.m_columnLineField.Name = "m_columnLineField";
            this.m_columnLineField.ReadOnly = true;
            this.m_columnLineField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnLineFieldType
            // 
            this.m_columnLineFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnLineFieldType.HeaderText = "FieldType";
            this.m_columnLineFieldType.Name = "m_columnLineFieldType";
            this.m_columnLineFieldType.ReadOnly = true;
            this.m_columnLineFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_groupBoxSplitSet
            // 
            this.m_groupBoxSplitSet.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSplitSet.Controls.Add(this.m_textBoxSplitTolerance);
            this.m_groupBoxSplitSet.Controls.Add(this.m_labelSplitTolerance);
            this.m_groupBoxSplitSet.Controls.Add(this.m_checkBoxLineSplitLine);
            this.m_groupBoxSplitSet.Controls.Add(this.m_checkBoxPointSplitLine);
            this.m_groupBoxSplitSet.Location = new System.Drawing.Point(18, 183);
            this.m_groupBoxSplitSet.Name = "m_groupBoxSplitSet";
            this.m_groupBoxSplitSet.Size = new System.Drawing.Size(211, 94);
            this.m_groupBoxSplitSet.TabIndex = 7;
            this.m_groupBoxSplitSet.TabStop = false;
            this.m_groupBoxSplitSet.Text = "SplitSet";
            // 
            // m_textBoxSplitTolerance
            // 
            this.m_textBoxSplitTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxSplitTolerance.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSplitTolerance.DecimalDigits = 22;
            this.m_textBoxSplitTolerance.Location = new System.Drawing.Point(82, 64);
            this.m_textBoxSplitTolerance.Name = "m_textBoxSplitTolerance";
            this.m_textBoxSplitTolerance.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxSplitTolerance.TabIndex = 10;
            this.m_textBoxSplitTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSplitTolerance.Value = 0;
            // 
            // m_labelSplitTolerance
            // 
            this.m_labelSplitTolerance.AutoSize = true;
            this.m_labelSplitTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSplitTolerance.Location = new System.Drawing.Point(6, 67);
            this.m_labelSplitTolerance.Name = "m_labelSplitTolerance";
            this.m_labelSplitTolerance.Size = new System.Drawing.Size(89, 12);
            this.m_labelSplitTolerance.TabIndex = 1;
            this.m_labelSplitTolerance.Text = "SplitTolerance";
            // 
            // m_checkBoxLineSplitLine
            // 
            this.m_checkBoxLineSplitLine.AutoSize = true;
            this.m_checkBoxLineSplitLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLineSplitLine.Location = new System.Drawing.Point(8, 42);
            this.m_checkBoxLineSplitLine.Name = "m_checkBoxLineSplitLine";
            this.m_checkBoxLineSplitLine.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxLineSplitLine.TabIndex = 9;
            this.m_checkBoxLineSplitLine.Text = "LineSplitLine";
            this.m_checkBoxLineSplitLine.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxPointSplitLine
            // 
            this.m_checkBoxPointSplitLine.AutoSize = true;
            this.m_checkBoxPointSplitLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPointSplitLine.Location = new System.Drawing.Point(8, 20);
            this.m_checkBoxPointSplitLine.Name = "m_checkBoxPointSplitLine";
            this.m_checkBoxPointSplitLine.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxPointSplitLine.TabIndex = 8;
            this.m_checkBoxPointSplitLine.Text = "PointSplitLine";
            this.m_checkBoxPointSplitLine.UseVisualStyleBackColor = false;
            // 
            // m_groupBoxResultsSet
            // 
            this.m_groupBoxResultsSet.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultsSet.Controls.Add(this.m_textBoxResultDataSetName);
            this.m_groupBoxResultsSet.Controls.Add(this.m_labelResultDataSet);
            this.m_groupBoxResultsSet.Controls.Add(this.m_comboBoxResultTargetDatasource);
            this.m_groupBoxResultsSet.Controls.Add(this.m_labelResultDataSource);
            this.m_groupBoxResultsSet.Location = new System.Drawing.Point(18, 283);
            this.m_groupBoxResultsSet.Name = "m_groupBoxResultsSet";
            this.m_groupBoxResultsSet.Size = new System.Drawing.Size(211, 80);
            this.m_groupBoxResultsSet.TabIndex = 11;
            this.m_groupBoxResultsSet.TabStop = false;
            this.m_groupBoxResultsSet.Text = "ResultsSet";
            // 
            // m_textBoxResultDataSetName
            // 
            this.m_textBoxResultDataSetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_textBoxResultDataSetName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxResultDataSetName.Location = new System.Drawing.Point(84, 48);
            this.m_textBoxResultDataSetName.Name = "m_textBoxResultDataSetName";
            this.m_textBoxResultDataSetName.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxResultDataSetName.TabIndex = 13;
            // 
            // m_labelResultDataSet
            // 
            this.m_labelResultDataSet.AutoSize = true;
            this.m_labelResultDataSet.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataSet.Location = new System.Drawing.Point(6, 51);
            this.m_labelResultDataSet.Name = "m_labelResultDataSet";
            this.m_labelResultDataSet.Size = new System.Drawing.Size(83, 12);
            this.m_labelResultDataSet.TabIndex = 1;
            this.m_labelResultDataSet.Text = "ResultDataSet";
            // 
            // m_comboBoxResultTargetDatasource
            // 
            this.m_comboBoxResultTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.m_comboBoxResultTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxResultTargetDatasource.Location = new System.Drawing.Point(84, 20);
            this.m_comboBoxResultTargetDatasource.Name = "m_comboBoxResultTargetDatasource";
            this.m_comboBoxResultTargetDatasource.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxResultTargetDatasource.TabIndex = 12;
            // 
            // m_labelResultDataSource
            // 
            this.m_labelResultDataSource.AutoSize = true;
            this.m_labelResultDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataSource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDataSource.Name = "m_labelResultDataSource";
            this.m_labelResultDataSource.Size = new System.Drawing.Size(101, 12);
            this.m_labelResultDataSource.TabIndex = 1;
            this.m_labelResultDataSource.Text = "ResultDataSource";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.m_buttonOK.Location = new System.Drawing.Point(414, 369);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 14;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.None));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(495, 369);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 15;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxLineSourceData
            // 
            this.m_groupBoxLineSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineSourceData.Controls.Add(this.m_comboBoxTargetDatasourceLine);
            this.m_groupBoxLineSourceData.Controls.Add(this.m_labelLineDataSource);
            this.m_groupBoxLineSourceData.Controls.Add(this.m_comboBoxLineTargetDataset);
            this.m_groupBoxLineSourceData.Controls.Add(this.m_labelDataSetLine);
            this.m_groupBoxLineSourceData.Location = new System.Drawing.Point(18, 99);
            this.m_groupBoxLineSourceData.Name = "m_groupBoxLineSourceData";
            this.m_groupBoxLineSourceData.Size = new System.Drawing.Size(211, 78);
            this.m_groupBoxLineSourceData.TabIndex = 4;
            this.m_groupBoxLineSourceData.TabStop = false;
            this.m_groupBoxLineSourceData.Text = "DataSource";
            // 
            // m_comboBoxTargetDatasourceLine
            // 
            this.m_comboBoxTargetDatasourceLine.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasourceLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasourceLine.FormattingEnabled = true;
            this.m_comboBoxTargetDatasourceLine.Location = new System.Drawing.Point(84, 17);
            this.m_comboBoxTargetDatasourceLine.Name = "m_comboBoxTargetDatasourceLine";
            this.m_comboBoxTargetDatasourceLine.Size = new System.Drawing.Size(121, 22);
            this.m_comboBoxTargetDatasourceLine.TabIndex = 5;
            // 
            // m_labelLineDataSource
            // 
            this.m_labelLineDataSource.AutoSize = true;
            this.m_labelLineDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineDataSource.Location = new System.Drawing.Point(6, 20);
            this.m_labelLineDataSource.Name = "m_labelLineDataSource";
            this.m_labelLineDataSource.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineDataSource.TabIndex = 1;
            this.m_labelLineDataSource.Text = "DataSource";
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.ContainerControl = this;
            // 
            // _FormBuild3DNetWork
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(579, 402);
            this.Controls.Add(this.m_groupBoxLineSourceData);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultsSet);
            this.Controls.Add(this.m_groupBoxSplitSet);
            this.Controls.Add(this.m_groupBoxLineField);
            this.Controls.Add(this.m_groupBoxPointField);
            this.Controls.Add(this.m_groupBoxPointSourceData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuild3DNetWork";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormBuild3DNetWork";
            this.m_groupBoxPointSourceData.ResumeLayout(false);
            this.m_groupBoxPointSourceData.PerformLayout();
            this.m_groupBoxPointField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewPointField)).EndInit();
            this.m_groupBoxLineField.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewLineField)).EndInit();
            this.m_groupBoxSplitSet.ResumeLayout(false);
            this.m_groupBoxSplitSet.PerformLayout();
            this.m_groupBoxResultsSet.ResumeLayout(false);
            this.m_groupBoxResultsSet.PerformLayout();
            this.m_groupBoxLineSourceData.ResumeLayout(false);
            this.m_groupBoxLineSourceData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.ResumeLayout(false);
		}

		private List<string> m_pointDatasetFields = new List<string>();
		private List<string> m_lineDatasetFields = new List<string>();
		private string m_resultNetwork = "ResultNetWork";
		private Datasource m_currentDatasourcePoint;
		private Datasource m_currentDatasourceLine;
		private Datasource m_currentResultDatasource;
		private FormProgressAsyn<bool> m_progressForm;
		public _FormBuild3DNetWork()
		{
			InitializeComponent();
			this.m_comboBoxResultTargetDatasource.IncludeReadOnly = false;
			RegistEvent();
			InitializeResources();
			InitializeSourceDatasource();
			InitializeResultDatasource();
			InitializeParameters();
			this.Load += new EventHandler(_FormBuild3DNetWork_Load);
		}

		/// <summary>
		/// 初始化界面资源
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				this.Text = NetworkAnalystResources.String_NetWorkBuilder3D;
				this.m_groupBoxPointSourceData.Text = NetworkAnalystResources.String_NetworkPoint;
				this.m_groupBoxLineSourceData.Text = NetworkAnalystResources.String_NetworkLine;
				this.m_labelPointDataSource.Text = Resources.String_Label_Datasource;
				this.m_labelLineDataSource.Text = Resources.String_Label_Datasource;
				this.m_labelDataSetPoint.Text = NetworkAnalystResources.String_Label_Point;
				this.m_labelDataSetLine.Text = NetworkAnalystResources.String_Label_Line;
				this.m_labelSplitTolerance.Text = NetworkAnalystResources.String_SplitTolerance;
				this.m_groupBoxResultsSet.Text = Resources.String_GroupBox_ResultSetting;
				this.m_labelResultDataSource.Text = Resources.String_Label_Datasource;
				this.m_labelResultDataSet.Text = Resources.String_Label_Dataset;
				this.m_groupBoxSplitSet.Text = NetworkAnalystResources.String_SetSplit;
				this.m_checkBoxPointSplitLine.Text = NetworkAnalystResources.String_LineSplitByPoint;
				this.m_checkBoxLineSplitLine.Text = NetworkAnalystResources.String_LineSplitByPointAndLine;
				this.m_buttonOK.Text = Resources.String_Button_OK;
				this.m_buttonCancel.Text = Resources.String_Button_Cancel;

				this.m_groupBoxPointField.Text = NetworkAnalystResources.String_GroupBox_ResultPointField;
				this.m_groupBoxLineField.Text = NetworkAnalystResources.String_GroupBox_ResultLineField;
				this.m_columnPointField.HeaderText = Resources.String_ColumnHeader_FieldName;
				this.m_columnPointFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;
				this.m_columnLineField.HeaderText = Resources.String_ColumnHeader_FieldName;
				this.m_columnLineFieldType.HeaderText = Resources.String_ColumnHeader_FieldType;

				this.m_columnPointCheckState.HaveHeaderCheckBox = true;
				this.m_columnLineCheckState.HaveHeaderCheckBox = true;
				this.m_columnPointCheckState.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_columnPointCheckState.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_columnLineCheckState.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				this.m_columnLineCheckState.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}

		}

		/// <summary>
		/// 注册事件
		/// </summary>
		private void RegistEvent()
		{
			this.m_comboBoxTargetDatasourcePoint.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasourcePoint_SelectedIndexChanged);
			this.m_comboBoxTargetDatasourceLine.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDatasourceLine_SelectedIndexChanged);
			this.m_comboBoxPointTargetDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPointTargetDataset_SelectedIndexChanged);
			this.m_comboBoxResultTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultTargetDatasource_SelectedIndexChanged);
			this.m_comboBoxLineTargetDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLineTargetDataset_SelectedIndexChanged);
			this.m_textBoxResultDataSetName.TextChanged += new System.EventHandler(this.m_textBoxResultDataSetName_TextChanged);
			this.m_textBoxSplitTolerance.TextChanged += new System.EventHandler(this.m_textBoxSplitTolerance_TextChanged);
			this.m_dataGridViewPointField.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewPointField_CellValueChanged);
			this.m_dataGridViewLineField.CellValueChanged += new DataGridViewCellEventHandler(m_dataGridViewLineField_CellValueChanged);
			this.m_checkBoxLineSplitLine.CheckedChanged += new EventHandler(m_checkBoxLineSplitLine_CheckedChanged);

			this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
			this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
		}

		private void m_textBoxSplitTolerance_TextChanged(object sender, EventArgs e)
		{
			CheckButtonOKEnabled();
		}

		private void _FormBuild3DNetWork_Load(object sender, EventArgs e)
		{
			this.m_textBoxSplitTolerance.MinValue = 0;
			this.m_checkBoxPointSplitLine.Checked = true;
			this.m_textBoxSplitTolerance.NeedLimitDecimalDigits = false;
			this.m_textBoxSplitTolerance.BackColor = Color.White;
			this.m_textBoxResultDataSetName.BackColor = Color.White;
			GetTolerance();
			CheckButtonOKEnabled();
		}

		private void CheckButtonOKEnabled()
		{
			try
			{
				if (this.m_comboBoxLineTargetDataset.SelectedDataset != null && this.m_comboBoxTargetDatasourceLine.SelectedDatasource != null
					&& string.IsNullOrEmpty(this.m_errorProvider.GetError(this.m_textBoxResultDataSetName))
					&& this.m_comboBoxResultTargetDatasource.SelectedDatasource != null
					&& this.m_textBoxSplitTolerance.CurrentErrorType == TextBoxNumeric.ErrorType.Success)
				{
					this.m_buttonOK.Enabled = true;
				}
				else
				{
					this.m_buttonOK.Enabled = false;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}


		private void InitializeSourceDatasource()
		{
			try
			{
				m_comboBoxTargetDatasourcePoint.Items.Clear();
				m_comboBoxTargetDatasourceLine.Items.Clear();
				foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					m_comboBoxTargetDatasourcePoint.Add(datasource);
					m_comboBoxTargetDatasourceLine.Add(datasource);
				}

				if (m_comboBoxTargetDatasourcePoint.Items.Count > 0)
				{
					if (Application.ActiveDatasources.Length > 0)
					{
						m_comboBoxTargetDatasourcePoint.SelectedDatasource = Application.ActiveDatasources[0];
					}
					else
					{
						this.m_comboBoxTargetDatasourcePoint.SelectedIndex = 0;
					}
				}

				if (m_comboBoxTargetDatasourceLine.Items.Count > 0)
				{
					if (Application.ActiveDatasources.Length > 0)
					{
						this.m_comboBoxTargetDatasourceLine.SelectedDatasource = Application.ActiveDatasources[0];
					}
					else
					{
						this.m_comboBoxTargetDatasourceLine.SelectedIndex = 0;
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeSourceDatasetPoint3D()
		{
			try
			{
				m_comboBoxPointTargetDataset.Items.Clear();
				m_comboBoxPointTargetDataset.Text = null;
				foreach (Dataset dt in m_currentDatasourcePoint.Datasets)
				{
					if (dt.Type == DatasetType.Point3D || (dt.Type == DatasetType.Network && (dt as DatasetVector).ChildDataset.Type == DatasetType.Point3D))
					{
						if (m_comboBoxPointTargetDataset.Items.Count == 0)
						{
							m_comboBoxPointTargetDataset.Add(null);
						}

						if (dt.Type == DatasetType.Network && (dt as DatasetVector).ChildDataset.Type == DatasetType.Point3D)
						{
							m_comboBoxPointTargetDataset.Add((dt as DatasetVector).ChildDataset);
						}
						else
						{
							m_comboBoxPointTargetDataset.Add(dt);
						}
					}
				}

				if (m_comboBoxPointTargetDataset.Items.Count > 0)
				{
					foreach (Dataset dt in Application.ActiveDatasets)
					{
						if (dt.Type == DatasetType.Point3D)
						{
							m_comboBoxPointTargetDataset.SelectedDataset = dt;
							break;
						}
					}
					if (m_comboBoxPointTargetDataset.SelectedDataset == null)
					{
						this.m_comboBoxPointTargetDataset.SelectedIndex = 1;
					}
				}
				else
				{
					this.m_comboBoxPointTargetDataset.SelectedIndex = -1;
					m_comboBoxPointTargetDataset_SelectedIndexChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeSourceDatasetLine3D()
		{
			try
			{
				m_comboBoxLineTargetDataset.Items.Clear();
				m_comboBoxLineTargetDataset.Text = null;
				foreach (Dataset dt in m_currentDatasourceLine.Datasets)
				{
					if (dt.Type == DatasetType.Line3D || dt.Type == DatasetType.Network3D)
					{
						m_comboBoxLineTargetDataset.Add(dt);
					}
				}

				if (m_comboBoxLineTargetDataset.Items.Count > 0)
				{
					foreach (Dataset dt in Application.ActiveDatasets)
					{
						if (dt.Type == DatasetType.Line3D || dt.Type == DatasetType.Network3D)
						{
							m_comboBoxLineTargetDataset.SelectedDataset = dt;
							break;
						}
					}
					if (m_comboBoxLineTargetDataset.SelectedDataset == null)
					{
						this.m_comboBoxLineTargetDataset.SelectedIndex = 0;
						GetTolerance();
					}
				}
				else
				{
					this.m_comboBoxLineTargetDataset.SelectedIndex = -1;
					m_comboBoxLineTargetDataset_SelectedIndexChanged(null, null);
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message, InfoType.Information);
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeResultDatasource()
		{
			try
			{
				m_comboBoxResultTargetDatasource.Items.Clear();
				m_comboBoxResultTargetDatasource.Text = null;
				foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
				{
					if (!datasource.IsReadOnly)
					{
						m_comboBoxResultTargetDatasource.Add(datasource);
					}
				}

				if (m_comboBoxResultTargetDatasource.Items.Count > 0)
				{
					foreach (Datasource datasouece in Application.ActiveDatasources)
					{
						if (!datasouece.IsReadOnly)
						{
							this.m_comboBoxResultTargetDatasource.SelectedDatasource = datasouece;
							break;
						}
					}
					if (this.m_comboBoxResultTargetDatasource.SelectedDatasource == null)
					{
						this.m_comboBoxResultTargetDatasource.SelectedIndex = 0;
					}
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 根据当前场景中的图层初始化参数
		/// </summary>
		private void InitializeParameters()
		{
			try
			{
				IFormScene formScene = Application.ActiveForm as IFormScene;
				if (formScene != null)
				{
					Layer3Ds layers = formScene.SceneControl.Scene.Layers;
					for (int i = 0; i < layers.Count; i++)
					{
						Layer3D layer3D = layers[i];
						if (layer3D.Type == Layer3DType.Dataset)
						{
							Layer3DDataset layer3DDataset = layer3D as Layer3DDataset;
							if (layer3DDataset.Dataset.Type == DatasetType.Line3D ||
								(layer3DDataset.Dataset.Type == DatasetType.Network && (layer3DDataset.Dataset as DatasetVector).ChildDataset.Type == DatasetType.Point3D))
							{
								m_comboBoxLineTargetDataset.SelectedDataset = layer3DDataset.Dataset as DatasetVector;
								m_comboBoxTargetDatasourceLine.SelectedDatasource = layer3DDataset.Dataset.Datasource;
							}
							if (layer3DDataset.Dataset.Type == DatasetType.Point3D)
							{
								m_comboBoxPointTargetDataset.SelectedDataset = layer3DDataset.Dataset as DatasetVector;
								m_comboBoxTargetDatasourcePoint.SelectedDatasource = layer3DDataset.Dataset.Datasource;
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.Message);
			}
		}

		/// <summary>
		/// 初始化ListView中的字段
		/// </summary>
		private void InitializeListViewFieldsPoint()
		{
			try
			{
				DatasetVector datasetVector = m_comboBoxPointTargetDataset.SelectedDataset as DatasetVector;
				this.m_dataGridViewPointField.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewPointField_CellValueChanged);
				this.m_dataGridViewPointField.Rows.Clear();
				if (datasetVector != null)
				{
					bool isOpened = datasetVector.IsOpen;
					FieldInfos fieldInfos = datasetVector.FieldInfos;
					foreach (FieldInfo fieldInfo in fieldInfos)
					{
						if (!fieldInfo.IsSystemField)
						{
							int index = m_dataGridViewPointField.Rows.Add();
							m_dataGridViewPointField[0, index].Value = false;
							(m_dataGridViewPointField[0, index] as DataGridViewCheckBoxImageAndTextCell).Checked = true;
							m_dataGridViewPointField[1, index].Value = fieldInfo.Name;
							m_dataGridViewPointField[2, index].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
							m_dataGridViewPointField.Rows[index].Tag = fieldInfo.Clone();
						}
					}
					if (!isOpened)
					{
						datasetVector.Close();
					}
				}
				GetPointFieldNames();
				this.m_dataGridViewPointField.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewPointField_CellValueChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void GetPointFieldNames()
		{
			try
			{
				m_pointDatasetFields.Clear();
				DatasetVector datasetVector = m_comboBoxPointTargetDataset.SelectedDataset as DatasetVector;
				int index = m_columnPointCheckState.Index;
				if (datasetVector != null && m_dataGridViewPointField.RowCount > 0)
				{
					for (int i = 0; i < m_dataGridViewPointField.RowCount; i++)
					{
						DataGridViewCheckBoxImageAndTextCell dataGridViewCell = m_dataGridViewPointField.Rows[i].Cells[index] as DataGridViewCheckBoxImageAndTextCell;
						if (dataGridViewCell.Checked)
						{
							m_pointDatasetFields.Add(m_dataGridViewPointField[1, i].Value.ToString());
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}


		/// <summary>
		/// 初始化ListView中的字段
		/// </summary>
		private void InitializeListViewFieldsLine()
		{
			try
			{
				DatasetVector datasetVector = m_comboBoxLineTargetDataset.SelectedDataset as DatasetVector;
				this.m_dataGridViewLineField.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewLineField_CellValueChanged);
				this.m_dataGridViewLineField.Rows.Clear();
				if (datasetVector != null)
				{
					bool isOpened = datasetVector.IsOpen;
					FieldInfos fieldInfos = datasetVector.FieldInfos;
					foreach (FieldInfo fieldInfo in fieldInfos)
					{
						if (!fieldInfo.IsSystemField)
						{
							int index = m_dataGridViewLineField.Rows.Add();
							m_dataGridViewLineField[0, index].Value = false;
							(m_dataGridViewLineField[0, index] as DataGridViewCheckBoxImageAndTextCell).Checked = true;
							m_dataGridViewLineField[1, index].Value = fieldInfo.Name;
							m_dataGridViewLineField[2, index].Value = CommonToolkit.FieldTypeWrap.GetFieldTypeName(fieldInfo.Type);
							m_dataGridViewLineField.Rows[index].Tag = fieldInfo.Clone();
						}
					}
					if (!isOpened)
					{
						datasetVector.Close();
					}
				}
				GetLineFieldNames();
				this.m_dataGridViewLineField.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewLineField_CellValueChanged);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void GetLineFieldNames()
		{
			try
			{
				m_lineDatasetFields.Clear();
				DatasetVector datasetVector = m_comboBoxLineTargetDataset.SelectedDataset as DatasetVector;
				int index = m_columnLineCheckState.Index;
				if (datasetVector != null && m_dataGridViewLineField.RowCount > 0)
				{
					for (int i = 0; i < m_dataGridViewLineField.RowCount; i++)
					{
						DataGridViewCheckBoxImageAndTextCell dataGridViewCell = m_dataGridViewLineField.Rows[i].Cells[index] as DataGridViewCheckBoxImageAndTextCell;
						if (dataGridViewCell.Checked)
						{
							m_lineDatasetFields.Add(m_dataGridViewLineField[1, i].Value.ToString());
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void GetTolerance()
		{
			try
			{
				double tolerance = 0.0;
				DatasetVector datasetVectorPoint = m_comboBoxPointTargetDataset.SelectedDataset as DatasetVector;
				DatasetVector datasetVectorLine = m_comboBoxLineTargetDataset.SelectedDataset as DatasetVector;
				if (datasetVectorPoint != null)
				{
					Tolerance defaultTolerance = _Toolkit.GetDefaultTolerance(datasetVectorPoint);
					tolerance = Math.Max(tolerance, defaultTolerance.NodeSnap);
				}
				if (datasetVectorLine != null)
				{
					Tolerance defaultTolerance = _Toolkit.GetDefaultTolerance(datasetVectorLine);
					tolerance = Math.Max(tolerance, defaultTolerance.NodeSnap);
					m_textBoxSplitTolerance.Value = tolerance;
					m_textBoxSplitTolerance.MaxValue = tolerance * 10000;
				}
				else
				{
					m_textBoxSplitTolerance.Value = 0.0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxTargetDatasourcePoint_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!object.ReferenceEquals(m_currentDatasourcePoint, m_comboBoxTargetDatasourcePoint.SelectedDatasource))
				{
					m_currentDatasourcePoint = m_comboBoxTargetDatasourcePoint.SelectedDatasource;
					InitializeSourceDatasetPoint3D();
					GetTolerance();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxTargetDatasourceLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (!object.ReferenceEquals(m_currentDatasourceLine, m_comboBoxTargetDatasourceLine.SelectedDatasource))
				{
					m_currentDatasourceLine = m_comboBoxTargetDatasourceLine.SelectedDatasource;
					InitializeSourceDatasetLine3D();
					CheckButtonOKEnabled();
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxResultTargetDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.m_errorProvider.Clear();
			try
			{
				if (!object.ReferenceEquals(m_currentResultDatasource, m_comboBoxResultTargetDatasource.SelectedDatasource))
				{
					m_currentResultDatasource = m_comboBoxResultTargetDatasource.SelectedDatasource;
					string dtName = m_textBoxResultDataSetName.Text;
					if (string.IsNullOrEmpty(dtName) || m_textBoxResultDataSetName.Text.Contains(m_resultNetwork + "_"))
					{
						dtName = m_resultNetwork;
					}
					if (m_currentResultDatasource != null)
					{
						m_textBoxResultDataSetName.Text = m_currentResultDatasource.Datasets.GetAvailableDatasetName(dtName);
					}

				}
				CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_comboBoxPointTargetDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitializeListViewFieldsPoint();
			CheckButtonOKEnabled();
			GetTolerance();
		}

		private void m_comboBoxLineTargetDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitializeListViewFieldsLine();
			CheckButtonOKEnabled();
			GetTolerance();
		}

		private void m_textBoxResultDataSetName_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (!m_comboBoxResultTargetDatasource.SelectedDatasource.Datasets.IsAvailableDatasetName(m_textBoxResultDataSetName.Text))
				{
					this.m_errorProvider.SetError(this.m_textBoxResultDataSetName, NetworkAnalystResources.String_DatasetNameNotNull);
					this.m_errorProvider.SetIconAlignment(this.m_textBoxResultDataSetName, ErrorIconAlignment.MiddleLeft);
				}
				else
				{
					this.m_errorProvider.Clear();
				}
				CheckButtonOKEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewPointField_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				this.m_dataGridViewPointField.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewPointField_CellValueChanged);
				GetPointFieldNames();
				this.m_dataGridViewPointField.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewPointField_CellValueChanged);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_dataGridViewLineField_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				this.m_dataGridViewLineField.CellValueChanged -= new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewLineField_CellValueChanged);
				GetLineFieldNames();
				this.m_dataGridViewLineField.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewLineField_CellValueChanged);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void m_checkBoxLineSplitLine_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.m_checkBoxLineSplitLine.Checked)
				{
					this.m_checkBoxPointSplitLine.Checked = true;
					this.m_checkBoxPointSplitLine.Enabled = false;
				}
				else
				{
					this.m_checkBoxPointSplitLine.Enabled = true;
				}
			}
			catch
			{
			}
		}

		private bool DoBuild()
		{
			bool reult = false;
			try
			{
				Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuilderNetWorkStart);
				NetworkBuilder3D.Stepped += new SteppedEventHandler(NetworkBuilder3D_Stepped);
				NetworkSplitMode3D splitMode = NetworkSplitMode3D.NONE;
				if (this.m_checkBoxLineSplitLine.Checked)
				{
					splitMode = NetworkSplitMode3D.TWO_BY_ONE;
				}
				else if (this.m_checkBoxPointSplitLine.Checked)
				{
					splitMode = NetworkSplitMode3D.ONE;
				}
				DatasetVector resultDataSet = null;
				string[] pointFieldsNames = this.m_pointDatasetFields.ToArray();

				string[] lineFieldsNames = this.m_lineDatasetFields.ToArray();

				DatasetVector datasetPoint = null;
				if (this.m_comboBoxPointTargetDataset.SelectedDataset != null)
				{
					datasetPoint = this.m_comboBoxPointTargetDataset.SelectedDataset as DatasetVector;
				}
				DatasetVector datasetLine = this.m_comboBoxLineTargetDataset.SelectedDataset as DatasetVector;
				DateTime startTime = DateTime.Now;
				if (datasetPoint != null && datasetLine.PrjCoordSys.Equals(datasetPoint.PrjCoordSys) || datasetPoint == null)
				{
					resultDataSet = NetworkBuilder3D.BuildNetwork(datasetLine, datasetPoint, lineFieldsNames, pointFieldsNames,
						this.m_comboBoxResultTargetDatasource.SelectedDatasource, this.m_textBoxResultDataSetName.Text,
						splitMode, this.m_textBoxSplitTolerance.Value);
				}
				reult = resultDataSet != null;
				double time = (DateTime.Now - startTime).TotalSeconds;
				if (resultDataSet == null)
				{
					Application.ActiveApplication.Output.Output(NetworkAnalystResources.String_BuilderNetworkFaild);
				}
				else
				{
					Application.ActiveApplication.Output.Output(string.Format(NetworkAnalystResources.String_BuilderNetWorkSuccess, m_textBoxResultDataSetName.Text, m_comboBoxResultTargetDatasource.Text, time));
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			finally
			{
				NetworkBuilder3D.Stepped -= new SteppedEventHandler(NetworkBuilder3D_Stepped);
			}
			return reult;
		}

		private void NetworkBuilder3D_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				try
				{
					if (m_progressForm != null)
					{
						m_progressForm.UpdateProgress(Text, e.Message, e.Percent, e.RemainTime);
					}
					if (m_progressForm == null || m_progressForm.IsCancel)
					{
						e.Cancel = true;
					}
				}
				catch (Exception ex)
				{
					Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
				}
			}
			catch
			{
			}
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(Text, true);
				if (m_progressForm.DoWork(DoBuild))
				{
					UI.CommonToolkit.InvokeRefreshWorkspaceTree(this.m_comboBoxResultTargetDatasource.SelectedDatasource);
					DialogResult = DialogResult.OK;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				this.Close();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
	}
}
