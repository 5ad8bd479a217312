using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SpatialAnalystResources = SuperMap.Desktop.Properties.SpatialAnalystResources;
using ControlsResources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop
{
	/// <summary>
	///代价距离分析窗口
	///</summary>
	public class _FormDistanceGrid : UIForm
	{
		private const DatasetType m_other = (DatasetType)(Int32.MaxValue - 1);//允许任意数据集
		private System.ComponentModel.IContainer components = null;
		private UIGroupBox m_groupBoxResultData;
		private UITextBox m_textBoxAllocationDataset;
		private UILabel m_labelAllocationDataset;
		private UILabel m_labelResultDatasource;
		private ComboBoxDatasource m_comboBoxResultDatasource;
		private UIGroupBox m_groupBoxSourceData;
		private UILabel m_labelSourceDataset;
		private ComboBoxDataset m_comboBoxSourceDataset;
		private UILabel m_labelSourceDatasource;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private UITextBox m_textBoxDirectionDataset;
		private UILabel m_labelDirectionDataset;
		private TextBoxDatasetName m_textBoxDistanceDataset;
		private UILabel m_labelDistanceDataset;
		private UIGroupBox m_groupBoxCostData;
		private UILabel m_labelCostDataset;
		private ComboBoxDataset m_comboBoxCostDataset;
		private UILabel m_labelCostDatasource;
		private ComboBoxDatasource m_comboBoxCostDatasource;
		private TextBoxNumeric m_textBoxMaxDistance;
		private UILabel m_labelMaxDistance;
		private UIButton m_buttonCancel;
		private TextBoxNumeric m_textBoxCellSize;
		private UILabel m_labelCellSize;
		private UIButton m_buttonOK;
		private UIGroupBox m_groupBoxSettings;
		private DistanceAnalystParameter m_distanceAnalystParameter;
		private FormProgressAsyn<DistanceAnalystResult> m_progressForm;
		private ErrorProvider m_errorProvider;
		#region 组件设计器生成的代码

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

		/// <summary>
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxDirectionDataset = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelDirectionDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxDistanceDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
			this.m_labelDistanceDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxAllocationDataset = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelAllocationDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_textBoxCellSize = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelCellSize = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxMaxDistance = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMaxDistance = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_groupBoxCostData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelCostDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxCostDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_labelCostDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxCostDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_groupBoxResultData.SuspendLayout();
			this.m_groupBoxSourceData.SuspendLayout();
			this.m_groupBoxCostData.SuspendLayout();
			this.m_groupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxResultData
			// 
			this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxResultData.BackColor=System.Drawing.Color.Transparent;
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxDirectionDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_labelDirectionDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxDistanceDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_labelDistanceDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_textBoxAllocationDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_labelAllocationDataset);
			this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
			this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
			this.m_groupBoxResultData.Location = new System.Drawing.Point(255, 12);
			this.m_groupBoxResultData.Name = "m_groupBoxResultData";
			this.m_groupBoxResultData.Size = new System.Drawing.Size(238, 240);
			this.m_groupBoxResultData.TabIndex = 3;
			this.m_groupBoxResultData.TabStop = false;
			this.m_groupBoxResultData.Text = "ResultData";
			// 
			// m_textBoxDirectionDataset
			// 
			this.m_textBoxDirectionDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxDirectionDataset.Location = new System.Drawing.Point(87, 75);
			this.m_textBoxDirectionDataset.Name = "m_textBoxDirectionDataset";
			this.m_textBoxDirectionDataset.Size = new System.Drawing.Size(145, 21);
			this.m_textBoxDirectionDataset.TabIndex = 5;
			// 
			// m_labelDirectionDataset
			// 
			this.m_labelDirectionDataset.AutoSize = true;
			this.m_labelDirectionDataset.BackColor=System.Drawing.Color.Transparent;
			this.m_labelDirectionDataset.Location = new System.Drawing.Point(6, 79);
			this.m_labelDirectionDataset.Name = "m_labelDirectionDataset";
			this.m_labelDirectionDataset.Size = new System.Drawing.Size(107, 12);
			this.m_labelDirectionDataset.TabIndex = 4;
			this.m_labelDirectionDataset.Text = "DirectionDataset:";
			// 
			// m_textBoxDistanceDataset
			// 
			this.m_textBoxDistanceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxDistanceDataset.ComboboxDatasource = null;
			this.m_textBoxDistanceDataset.Datasoruce = null;
			this.m_textBoxDistanceDataset.Location = new System.Drawing.Point(87, 48);
			this.m_textBoxDistanceDataset.Name = "m_textBoxDistanceDataset";
			this.m_textBoxDistanceDataset.Size = new System.Drawing.Size(145, 21);
			this.m_textBoxDistanceDataset.TabIndex = 3;
			// 
			// m_labelDistanceDataset
			// 
			this.m_labelDistanceDataset.AutoSize = true;
			this.m_labelDistanceDataset.BackColor=System.Drawing.Color.Transparent;
			this.m_labelDistanceDataset.Location = new System.Drawing.Point(6, 52);
			this.m_labelDistanceDataset.Name = "m_labelDistanceDataset";
			this.m_labelDistanceDataset.Size = new System.Drawing.Size(101, 12);
			this.m_labelDistanceDataset.TabIndex = 2;
			this.m_labelDistanceDataset.Text = "DistanceDataset:";
			// 
			// m_textBoxAllocationDataset
			// 
			this.m_textBoxAllocationDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxAllocationDataset.Location = new System.Drawing.Point(87, 102);
			this.m_textBoxAllocationDataset.Name = "m_textBoxAllocationDataset";
			this.m_textBoxAllocationDataset.Size = new System.Drawing.Size(145, 21);
			this.m_textBoxAllocationDataset.TabIndex = 7;
			// 
			// m_labelAllocationDataset
			// 
			this.m_labelAllocationDataset.AutoSize = true;
			this.m_labelAllocationDataset.BackColor=System.Drawing.Color.Transparent;
			this.m_labelAllocationDataset.Location = new System.Drawing.Point(6, 106);
			this.m_labelAllocationDataset.Name = "m_labelAllocationDataset";
			this.m_labelAllocationDataset.Size = new System.Drawing.Size(113, 12);
			this.m_labelAllocationDataset.TabIndex = 6;
			this.m_labelAllocationDataset.Text = "AllocationDataset:";
			// 
			// m_labelResultDatasource
			// 
			this.m_labelResultDatasource.AutoSize = true;
			this.m_labelResultDatasource.BackColor=System.Drawing.Color.Transparent;
			this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
			this.m_labelResultDatasource.Name = "m_labelResultDatasource";
			this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelResultDatasource.TabIndex = 0;
			this.m_labelResultDatasource.Text = "Datasource:";
			// 
			// m_comboBoxResultDatasource
			// 
			this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
			this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
			this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxResultDatasource.FormattingEnabled = true;
			this.m_comboBoxResultDatasource.IncludeReadOnly = false;
			this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(87, 20);
			this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
			this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(145, 22);
			this.m_comboBoxResultDatasource.TabIndex = 1;
			// 
			// m_textBoxCellSize
			// 
			this.m_textBoxCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxCellSize.DecimalDigits = 22;
			this.m_textBoxCellSize.Location = new System.Drawing.Point(87, 47);
			this.m_textBoxCellSize.MinValue = 0;
			this.m_textBoxCellSize.Name = "m_textBoxCellSize";
			this.m_textBoxCellSize.RangeType = SuperMap.Desktop.RangeType.LeftClose;
			this.m_textBoxCellSize.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxCellSize.TabIndex = 3;
			this.m_textBoxCellSize.Text = "1";
			this.m_textBoxCellSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxCellSize.Value = 1D;
			// 
			// m_labelCellSize
			// 
			this.m_labelCellSize.AutoSize = true;
			this.m_labelCellSize.BackColor=System.Drawing.Color.Transparent;
			this.m_labelCellSize.Location = new System.Drawing.Point(7, 50);
			this.m_labelCellSize.Name = "m_labelCellSize";
			this.m_labelCellSize.Size = new System.Drawing.Size(59, 12);
			this.m_labelCellSize.TabIndex = 2;
			this.m_labelCellSize.Text = "CellSize:";
			// 
			// m_textBoxMaxDistance
			// 
			this.m_textBoxMaxDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMaxDistance.DecimalDigits = 22;
			this.m_textBoxMaxDistance.Location = new System.Drawing.Point(87, 20);
			this.m_textBoxMaxDistance.MinValue = 0;
			this.m_textBoxMaxDistance.Name = "m_textBoxMaxDistance";
			this.m_textBoxMaxDistance.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxMaxDistance.TabIndex = 1;
			this.m_textBoxMaxDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMaxDistance.Value = 0D;
			// 
			// m_labelMaxDistance
			// 
			this.m_labelMaxDistance.AutoSize = true;
			this.m_labelMaxDistance.BackColor=System.Drawing.Color.Transparent;
			this.m_labelMaxDistance.Location = new System.Drawing.Point(7, 23);
			this.m_labelMaxDistance.Name = "m_labelMaxDistance";
			this.m_labelMaxDistance.Size = new System.Drawing.Size(77, 12);
			this.m_labelMaxDistance.TabIndex = 0;
			this.m_labelMaxDistance.Text = "MaxDistance:";
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.BackColor=System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(237, 76);
			this.m_groupBoxSourceData.TabIndex = 0;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_labelSourceDataset
			// 
			this.m_labelSourceDataset.AutoSize = true;
			this.m_labelSourceDataset.BackColor=System.Drawing.Color.Transparent;
			this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 53);
			this.m_labelSourceDataset.Name = "m_labelSourceDataset";
			this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelSourceDataset.TabIndex = 2;
			this.m_labelSourceDataset.Text = "Dataset:";
			// 
			// m_comboBoxSourceDataset
			// 
			this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
			this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
			this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDataset.FormattingEnabled = true;
			this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
			this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(87, 48);
			this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
			this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(144, 22);
			this.m_comboBoxSourceDataset.TabIndex = 3;
			// 
			// m_labelSourceDatasource
			// 
			this.m_labelSourceDatasource.AutoSize = true;
			this.m_labelSourceDatasource.BackColor=System.Drawing.Color.Transparent;
			this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 26);
			this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
			this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelSourceDatasource.TabIndex = 0;
			this.m_labelSourceDatasource.Text = "Datasource:";
			// 
			// m_comboBoxSourceDatasource
			// 
			this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
			this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
			this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDatasource.FormattingEnabled = true;
			this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(87, 20);
			this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
			this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(144, 22);
			this.m_comboBoxSourceDatasource.TabIndex = 1;
			// 
			// m_groupBoxCostData
			// 
			this.m_groupBoxCostData.BackColor=System.Drawing.Color.Transparent;
			this.m_groupBoxCostData.Controls.Add(this.m_labelCostDataset);
			this.m_groupBoxCostData.Controls.Add(this.m_comboBoxCostDataset);
			this.m_groupBoxCostData.Controls.Add(this.m_labelCostDatasource);
			this.m_groupBoxCostData.Controls.Add(this.m_comboBoxCostDatasource);
			this.m_groupBoxCostData.Location = new System.Drawing.Point(12, 94);
			this.m_groupBoxCostData.Name = "m_groupBoxCostData";
			this.m_groupBoxCostData.Size = new System.Drawing.Size(237, 76);
			this.m_groupBoxCostData.TabIndex = 1;
			this.m_groupBoxCostData.TabStop = false;
			this.m_groupBoxCostData.Text = "CostData";
			// 
			// m_labelCostDataset
			// 
			this.m_labelCostDataset.AutoSize = true;
			this.m_labelCostDataset.BackColor=System.Drawing.Color.Transparent;
			this.m_labelCostDataset.Location = new System.Drawing.Point(6, 51);
			this.m_labelCostDataset.Name = "m_labelCostDataset";
			this.m_labelCostDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelCostDataset.TabIndex = 2;
			this.m_labelCostDataset.Text = "Dataset:";
			// 
			// m_comboBoxCostDataset
			// 
			this.m_comboBoxCostDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxCostDataset.AutoDropDownHeight = false;
			this.m_comboBoxCostDataset.AutoDropDownWidth = false;
			this.m_comboBoxCostDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxCostDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxCostDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxCostDataset.FormattingEnabled = true;
			this.m_comboBoxCostDataset.IsFirstItemEmpty = false;
			this.m_comboBoxCostDataset.Location = new System.Drawing.Point(87, 48);
			this.m_comboBoxCostDataset.Name = "m_comboBoxCostDataset";
			this.m_comboBoxCostDataset.Size = new System.Drawing.Size(144, 22);
			this.m_comboBoxCostDataset.TabIndex = 3;
			// 
			// m_labelCostDatasource
			// 
			this.m_labelCostDatasource.AutoSize = true;
			this.m_labelCostDatasource.BackColor=System.Drawing.Color.Transparent;
			this.m_labelCostDatasource.Location = new System.Drawing.Point(6, 26);
			this.m_labelCostDatasource.Name = "m_labelCostDatasource";
			this.m_labelCostDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelCostDatasource.TabIndex = 0;
			this.m_labelCostDatasource.Text = "Datasource:";
			// 
			// m_comboBoxCostDatasource
			// 
			this.m_comboBoxCostDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxCostDatasource.AutoDropDownHeight = false;
			this.m_comboBoxCostDatasource.AutoDropDownWidth = false;
			this.m_comboBoxCostDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxCostDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.m_comboBoxCostDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxCostDatasource.FormattingEnabled = true;
			this.m_comboBoxCostDatasource.Location = new System.Drawing.Point(87, 20);
			this.m_comboBoxCostDatasource.Name = "m_comboBoxCostDatasource";
			this.m_comboBoxCostDatasource.Size = new System.Drawing.Size(144, 22);
			this.m_comboBoxCostDatasource.TabIndex = 1;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(419, 261);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 5;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Enabled = false;
			this.m_buttonOK.Location = new System.Drawing.Point(338, 261);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 4;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_groupBoxSettings
			// 
			this.m_groupBoxSettings.BackColor=System.Drawing.Color.Transparent;
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxCellSize);
			this.m_groupBoxSettings.Controls.Add(this.m_labelMaxDistance);
			this.m_groupBoxSettings.Controls.Add(this.m_labelCellSize);
			this.m_groupBoxSettings.Controls.Add(this.m_textBoxMaxDistance);
			this.m_groupBoxSettings.Location = new System.Drawing.Point(12, 176);
			this.m_groupBoxSettings.Name = "m_groupBoxSettings";
			this.m_groupBoxSettings.Size = new System.Drawing.Size(237, 76);
			this.m_groupBoxSettings.TabIndex = 2;
			this.m_groupBoxSettings.TabStop = false;
			this.m_groupBoxSettings.Text = "Settings";
			// 
			// _FormDistanceGrid
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(506, 296);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_groupBoxSettings);
			this.Controls.Add(this.m_groupBoxCostData);
			this.Controls.Add(this.m_groupBoxResultData);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormDistanceGrid";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DistanceGrid";
			this.m_groupBoxResultData.ResumeLayout(false);
			this.m_groupBoxResultData.PerformLayout();
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.m_groupBoxCostData.ResumeLayout(false);
			this.m_groupBoxCostData.PerformLayout();
			this.m_groupBoxSettings.ResumeLayout(false);
			this.m_groupBoxSettings.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// 获取默认分辨率
		/// </summary>
		/// <param name="dataset"></param>
		/// <param name="costGridDataset"></param>
		/// <returns></returns>
		private double GetDefaultCellSize(Dataset dataset, DatasetGrid costGridDataset)
		{
			double resolution = 1;
			try
			{
				if (costGridDataset!=null)
				{
					if (!Toolkit.IsZero(costGridDataset.Bounds.Width))
					{
						resolution = costGridDataset.Bounds.Width / costGridDataset.Width;
					}
				}
				else if (dataset != null)
				{
					//栅格数据集
					if (dataset.Type == DatasetType.Grid)
					{
						DatasetGrid datasetGrid = dataset as DatasetGrid;
						if (!Toolkit.IsZero(datasetGrid.Bounds.Width))
						{
							resolution = datasetGrid.Bounds.Width / datasetGrid.Width;
						}
					} //矢量数据集
					else
					{
						DatasetVector datasetVector = dataset as DatasetVector;
						if (datasetVector != null)
						{
							if (!Toolkit.IsZero(datasetVector.Bounds.Width) || !Toolkit.IsZero(datasetVector.Bounds.Height))
							{	
								resolution = Math.Max(dataset.Bounds.Width, dataset.Bounds.Height) / 500;
							}
							else if (datasetVector.Type == DatasetType.Point && datasetVector.RecordCount == 1)
							{
								double temp = Math.Min(Math.Abs(datasetVector.Bounds.Left), Math.Abs(datasetVector.Bounds.Bottom));
								double outcome = temp / 500;
								if (!Toolkit.IsZero(outcome))
								{
									resolution = outcome;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return resolution;
		}

		public _FormDistanceGrid()
		{
			this.InitializeComponent();
			this.InitializeResoruces();
			this.RegisterEvents();
            m_distanceAnalystParameter = new DistanceAnalystParameter();
			m_errorProvider=new ErrorProvider();
		}

		private void RegisterEvents()
		{
			this.Load += new EventHandler(_FormDistanceGrid_Load);
			//文本框事件
			m_textBoxDirectionDataset.TextChanged += new EventHandler(m_textBoxDirectionDataset_TextChanged);
			m_textBoxDirectionDataset.Validated += new EventHandler(m_textBoxDirectionDataset_Validated);
			m_textBoxDistanceDataset.TextChanged += new EventHandler(m_textBoxDistanceDataset_TextChanged);
			m_textBoxDistanceDataset.Validated += new EventHandler(m_textBoxDistanceDataset_Validated);
			m_textBoxAllocationDataset.TextChanged += new EventHandler(m_textBoxAllocationDataset_TextChanged);
			m_textBoxAllocationDataset.Validated += new EventHandler(m_textBoxAllocationDataset_Validated);
			m_textBoxCellSize.TextChanged += new EventHandler(m_textBoxCellSize_TextChanged);
			m_textBoxMaxDistance.TextChanged += new EventHandler(m_textBoxMaxDistance_TextChanged);
			//运算设置
			m_comboBoxResultDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxResultDatasource_SelectedIndexChanged);
			m_comboBoxSourceDataset.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDataset_SelectedIndexChanged);
			m_comboBoxSourceDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxSourceDatasource_SelectedIndexChanged);
			m_comboBoxCostDatasource.SelectedIndexChanged += new EventHandler(m_comboBoxCostDatasource_SelectedIndexChanged);
			m_comboBoxCostDataset.SelectedIndexChanged += new EventHandler(m_comboBoxCostDataset_SelectedIndexChanged); 
			m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
			m_buttonOK.Click += new EventHandler(m_buttonOK_Click);

		}

		private void _FormDistanceGrid_Load(object sender, EventArgs e)
		{
			m_textBoxDirectionDataset.Text = "DirectionGrid";
			m_textBoxAllocationDataset.Text = "AllocationGrid";
			m_textBoxDistanceDataset.Text = "DistanceGrid";
			this.InitializeDatasources();
			m_textBoxCellSize.Value = GetDefaultCellSize(m_comboBoxSourceDataset.SelectedDataset, m_comboBoxCostDataset.SelectedDataset as DatasetGrid);
			m_textBoxMaxDistance.Value = 0;
			//初始化默认参数
			m_distanceAnalystParameter.DirectionGridName = m_textBoxDirectionDataset.Text;//方向数据集名称，默认名称
			m_distanceAnalystParameter.DistanceGridName = m_textBoxDistanceDataset.Text;//距离数据集名称，默认名称
			m_distanceAnalystParameter.AllocationGridName = m_textBoxAllocationDataset.Text;//分配数据集名称，默认名称
		}
		/// <summary>
		/// 源数据Datasource改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.InitializeSourceDataset();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 源数据Dataset改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxSourceDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_textBoxCellSize.Value = GetDefaultCellSize(m_comboBoxSourceDataset.SelectedDataset, m_comboBoxCostDataset.SelectedDataset as DatasetGrid);
		}
		/// <summary>
		/// 结果数据DataSource改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxResultDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.InitializeResultData();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 代价数据DataSource改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxCostDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				this.InitializeCostDataset();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 代价数据DataSet改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_comboBoxCostDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				m_textBoxCellSize.Value = GetDefaultCellSize(m_comboBoxSourceDataset.SelectedDataset, m_comboBoxCostDataset.SelectedDataset as DatasetGrid);
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 最大分析范围改变事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxMaxDistance_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 柵格大小改变事件
		/// </summary> 
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBoxCellSize_TextChanged(object sender, EventArgs e)
		{
			try
			{
				this.CheckButtonOKEnabled();
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			} 
		}

		private void m_textBoxDirectionDataset_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(m_textBoxDirectionDataset.Text))
			{
				if (!SetDatasetNameIllegalError(m_comboBoxResultDatasource.SelectedDatasource, m_textBoxDirectionDataset))
				{
					m_errorProvider.Clear();
					SetDatasetNameEqualError(m_textBoxDirectionDataset);
				}
			}
			else
			{
				m_errorProvider.Clear();
				CheckButtonOKEnabled();
			}
		    if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDirectionDataset)))
		    {
		        m_distanceAnalystParameter.DirectionGridName = m_textBoxDirectionDataset.Text.Trim();
		    }
		}

		private void m_textBoxAllocationDataset_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(m_textBoxAllocationDataset.Text))
			{
				if (!SetDatasetNameIllegalError(m_comboBoxResultDatasource.SelectedDatasource, m_textBoxAllocationDataset))
				{
					m_errorProvider.Clear();
					SetDatasetNameEqualError(m_textBoxAllocationDataset);
				}
			}
			else
			{
				m_errorProvider.Clear();
				CheckButtonOKEnabled();
			}
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAllocationDataset)))
            {
                m_distanceAnalystParameter.AllocationGridName = m_textBoxAllocationDataset.Text.Trim();
            }
		}

		private void m_textBoxDistanceDataset_TextChanged(object sender, EventArgs e)
		{
		    if (m_textBoxDistanceDataset.Focused)
		    {
		        List<string> names=new List<string>();
		        if (!string.IsNullOrEmpty(m_textBoxDirectionDataset.Text))
		        {
		            names.Add(m_textBoxDirectionDataset.Text);
		        }
                if (!string.IsNullOrEmpty(m_textBoxAllocationDataset.Text))
                {
                    names.Add(m_textBoxAllocationDataset.Text );
                }
		        if (names.Contains(m_textBoxDistanceDataset.Text))
		        {
		            m_errorProvider.SetIconAlignment(m_textBoxDistanceDataset, ErrorIconAlignment.MiddleLeft);
		            m_errorProvider.SetError(m_textBoxDistanceDataset, SpatialAnalystResources.String_ResultDatasetName_Illegal);
		        }
		        else
		        {
		            m_errorProvider.Clear();
		        }
		    }
            if (!string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDistanceDataset)) || m_textBoxDistanceDataset.IsError)
            {
                this.CheckButtonOKEnabled();
            }
			
		}

		private void m_textBoxDirectionDataset_Validated(object sender, EventArgs e)
		{
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDirectionDataset)))
            {
                m_distanceAnalystParameter.DirectionGridName = m_textBoxDirectionDataset.Text.Trim();
            }
			m_textBoxDirectionDataset.Text = m_distanceAnalystParameter.DirectionGridName;
			m_errorProvider.Clear();
		}

		private void m_textBoxDistanceDataset_Validated(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDistanceDataset)) && !m_textBoxDistanceDataset.IsError)
			{
				m_distanceAnalystParameter.DistanceGridName = m_textBoxDistanceDataset.Text.Trim();
			}
			m_textBoxDistanceDataset.Text = m_distanceAnalystParameter.DistanceGridName;
            CheckButtonOKEnabled();
			m_errorProvider.Clear();
		}

		private void m_textBoxAllocationDataset_Validated(object sender, EventArgs e)
		{
            if (string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAllocationDataset)))
            {
                m_distanceAnalystParameter.AllocationGridName = m_textBoxAllocationDataset.Text.Trim();
            }
			m_textBoxAllocationDataset.Text = m_distanceAnalystParameter.AllocationGridName;
			m_errorProvider.Clear();
		}
		/// <summary>
		/// OK控件单击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				m_progressForm = SuperMap.Desktop.UI.CommonToolkit.CreateProgressForm<DistanceAnalystResult>(Text, true);
				DistanceAnalystResult distanceAnalystResult = m_progressForm.DoWork(DoAnalyse);
				if (distanceAnalystResult != null)
				{
				    SuperMap.Desktop.UI.CommonToolkit.InvokeRefreshWorkspaceTree(m_comboBoxResultDatasource.SelectedDatasource);
				    this.DialogResult = DialogResult.OK;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Cancel控件单击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			this.Close();
		}

		//初始化控件的名字
		private void InitializeResoruces()
		{
			Text = SpatialAnalystResources.String_Form_DistanceGrid;
			m_groupBoxSourceData.Text = ControlsResources.String_GroupBox_SourceData;
			m_groupBoxCostData.Text = SpatialAnalystResources.String_GroupBox_CostData;
			m_groupBoxSettings.Text = ControlsResources.String_GroupBox_ParamSetting;
			m_groupBoxResultData.Text = ControlsResources.String_GroupBox_ResultData;
			m_labelSourceDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
			m_labelSourceDataset.Text = ControlsResources.String_Label_Dataset;
			m_labelCostDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
			m_labelCostDataset.Text = ControlsResources.String_Label_Dataset;
			m_labelResultDatasource.Text = SpatialAnalystResources.String_Label_Datasource;
			m_labelMaxDistance.Text = SpatialAnalystResources.String_Label_MaxDistance;
			m_labelCellSize.Text = ControlsResources.String_Label_Resolution;
			m_labelAllocationDataset.Text =SpatialAnalystResources.String_Label_AllocationDataset;
			m_labelDistanceDataset.Text = SpatialAnalystResources.String_Label_DistanceDataset;
			m_labelDirectionDataset.Text =SpatialAnalystResources.String_Label_DirectionDataset;
			m_buttonOK.Text = ControlsResources.String_Button_OK;
			m_buttonCancel.Text = ControlsResources.String_Button_Cancel;
		}

		/// <summary>
		/// 初始化界面显示的源数据集、成本数据集、结果数据等
		/// </summary>
		private void InitializeDatasources()
		{
			try
			{
				Datasource datasource = m_comboBoxSourceDatasource.SelectedDatasource;
				if (datasource != null)
				{
					this.InitializeSourceDataset();
					if (Application.ActiveDatasets.Length > 0)
					{
						Dataset activeDataset = Application.ActiveDatasets[0];
						if(activeDataset.Type==DatasetType.Point||
							activeDataset.Type==DatasetType.Line
							||activeDataset.Type==DatasetType.Region||
							activeDataset.Type==DatasetType.Grid)
						{
							m_comboBoxSourceDataset.SelectedDataset = activeDataset;
						}
					}
					this.InitializeCostDataset();
					this.InitializeResultData();
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 计算cellsize
		/// </summary>
		/// <param name="datasetList"></param>
		/// <returns></returns>
		private double CalculateCellSize(List<Dataset> datasetList)
		{
			double cellSize = 0;
			try
			{
				if (datasetList != null && datasetList.Count > 0)
				{
					GridAnalystSetting analystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
					if (analystSetting == null)
					{
						//窗口没有加载过，获取默认环境设置的大小
						foreach (Dataset dataset in datasetList)
						{
							if (dataset.Type == DatasetType.Grid)
							{
								DatasetGrid datasetGrid = dataset as DatasetGrid;
								double size = datasetGrid.Bounds.Width / datasetGrid.Width;
								if (size > cellSize)
								{
									cellSize = size;
								}
							}
						}
					}
					else
					{
						//有用户设置，按用户设置来
						if (analystSetting.CellSizeType == CellSizeType.Value)
						{
							cellSize = analystSetting.CellSize;
						}
						else
						{
							//先以第一个栅格数据集的分辨率作为初始值
							foreach (Dataset dataset in datasetList)
							{
								if (dataset.Type == DatasetType.Grid)
								{
									DatasetGrid datasetGrid = dataset as DatasetGrid;
									cellSize = datasetGrid.Bounds.Width / datasetGrid.Width;
									break;
								}
							}
							if (analystSetting.CellSizeType == CellSizeType.Maximum)
							{
								foreach (Dataset dataset in datasetList)
								{
									if (dataset.Type == DatasetType.Grid)
									{
										DatasetGrid datasetGrid = dataset as DatasetGrid;
										double size = datasetGrid.Bounds.Width / datasetGrid.Width;
										if (size > cellSize)
										{
											cellSize = size;
										}
									}
								}
							}
							else if (analystSetting.CellSizeType == CellSizeType.Minimum)
							{
								foreach (Dataset dataset in datasetList)
								{
									if (dataset.Type == DatasetType.Grid)
									{
										DatasetGrid datasetGrid = dataset as DatasetGrid;
										double size = datasetGrid.Bounds.Width / datasetGrid.Width;
										if (size < cellSize)
										{
											cellSize = size;
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return cellSize;
			
		}
		/// <summary>
		/// 设置默认值
		/// </summary>
		private void SetDefaultCellSize()
		{
			try
			{
				List<Dataset> datasetList = new List<Dataset>();
				if (m_comboBoxSourceDataset.SelectedDataset != null && m_comboBoxSourceDataset.SelectedDataset.Type == DatasetType.Grid)
				{
					datasetList.Add(m_comboBoxSourceDataset.SelectedDataset);
				}
				if (m_comboBoxCostDataset.SelectedDataset != null && m_comboBoxCostDataset.SelectedDataset.Type == DatasetType.Grid)
				{
					datasetList.Add(m_comboBoxCostDataset.SelectedDataset);
				}
				if (datasetList.Count > 0) //有栅格则计算
				{
					m_distanceAnalystParameter.CellSize = this.CalculateCellSize(datasetList);
				}
				else if (m_comboBoxSourceDataset.SelectedDataset != null)  //都不是栅格，以源数据集范围的较短边除以500计算
				{
					Rectangle2D rect = m_comboBoxSourceDataset.SelectedDataset.Bounds;
					double size = rect.Width > rect.Height ? rect.Height : rect.Width;
					if (Toolkit.IsZero(size))
					{
						size = 500;
					}
					m_distanceAnalystParameter.CellSize = size / 500;
				}
				m_textBoxCellSize.Value = m_distanceAnalystParameter.CellSize;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeSourceDataset()
		{
			try
			{
				m_comboBoxSourceDataset.Datasource = m_comboBoxSourceDatasource.SelectedDatasource;
                m_comboBoxSourceDataset.DatasetTypes = new DatasetType[] { DatasetType.Point, DatasetType.Line, DatasetType.Region, DatasetType.Grid };
				this.CheckButtonOKEnabled();
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private void InitializeCostDataset()
		{
			try
			{
				m_comboBoxCostDataset.Items.Clear();
				m_comboBoxCostDataset.IsFirstItemEmpty=true;
				m_comboBoxCostDataset.Datasource = m_comboBoxCostDatasource.SelectedDatasource;
                m_comboBoxCostDataset.DatasetTypes = new DatasetType[] { DatasetType.Grid };
				if (m_comboBoxCostDataset.Items.Count > 0)
				{
					m_comboBoxCostDataset.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// 结果数据重置
		/// </summary>
		private void InitializeResultData()
		{
			if (m_comboBoxResultDatasource.SelectedDatasource != null)
			{
				if (!string.IsNullOrEmpty(m_textBoxDirectionDataset.Text))
				{
					string val = this.GetDefaultDatasetName(m_textBoxDirectionDataset.Text);
					m_textBoxDirectionDataset.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(val);
				}
				if (!string.IsNullOrEmpty(m_textBoxAllocationDataset.Text))
				{
					string val = this.GetDefaultDatasetName(m_textBoxAllocationDataset.Text);
					m_textBoxAllocationDataset.Text = m_comboBoxResultDatasource.SelectedDatasource.Datasets.GetAvailableDatasetName(val);
				}
				string val1 = this.GetDefaultDatasetName(m_textBoxDistanceDataset.Text);
				m_textBoxDistanceDataset.Datasoruce = m_comboBoxResultDatasource.SelectedDatasource;
				m_textBoxDistanceDataset.Text = val1;
			}
		}

		/// <summary>
		/// 获取默认名称
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private string GetDefaultDatasetName(string name)
		{
			string defaultName = name;
			try
			{
				if (!string.IsNullOrEmpty(defaultName))
				{
					bool hasSpitChar = false;
					int digitsStartIndex = defaultName.Length - 1;
					for (int index = defaultName.Length - 1; index >= 0; index--)
					{
						char c = defaultName[index];
						if (c >= '0' && c <= '9')
						{
							digitsStartIndex--;
						}
						else if (c == '_')
						{
							if (digitsStartIndex != index)
							{
								break;
							}
							hasSpitChar = true;
							break;
						}
					}
					if (hasSpitChar)
					{
						defaultName = defaultName.Substring(0, digitsStartIndex);
					}
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			return defaultName;
		}

		/// <summary>
		/// 代价距离分析执行
		/// </summary>
		private DistanceAnalystResult DoAnalyse()
		{
			DistanceAnalystResult result = null;
			try
			{
				Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.DistanceGrid);
				this.Cursor = Cursors.WaitCursor;
				m_distanceAnalystParameter.MaxDistance = m_textBoxMaxDistance.Value;
				m_distanceAnalystParameter.CellSize = m_textBoxCellSize.Value;
				m_distanceAnalystParameter.DirectionGridName = m_textBoxDirectionDataset.Text;
				m_distanceAnalystParameter.DistanceGridName = m_textBoxDistanceDataset.Text;
				m_distanceAnalystParameter.AllocationGridName = m_textBoxAllocationDataset.Text;
				Dataset costDataset = m_comboBoxCostDataset.SelectedDataset;
				m_distanceAnalystParameter.SourceDataset = m_comboBoxSourceDataset.SelectedDataset;
				m_distanceAnalystParameter.TargetDatasource = m_comboBoxResultDatasource.SelectedDatasource;
				m_distanceAnalystParameter.CostGrid = m_comboBoxCostDataset.SelectedDataset as DatasetGrid;
				m_distanceAnalystParameter.MaxDistance = m_textBoxMaxDistance.Value;
				DistanceAnalyst.AnalystSetting = _PluginSpatialAnalyst.FormGridAnalystSetting.GridAnalystSetting;
				DistanceAnalyst.Stepped += DistanceAnalyst_Stepped;
				result = DistanceAnalyst.CostDistance(m_distanceAnalystParameter);
				if (result != null)
				{
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_DistanceGrid_Successed);
					Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.DistanceGrid);
				}
				else if (m_progressForm == null || m_progressForm.IsCancel)
				{
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_Progress_Canceled);
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DistanceGrid);
				}
				else
				{
					Application.ActiveApplication.Output.Output(SpatialAnalystResources.String_DistanceGrid_Failed);
					Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.DistanceGrid);
	}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.DistanceGrid);
			}
			finally
			{
				DistanceAnalyst.Stepped -= DistanceAnalyst_Stepped;
			}
			return result;
		}

		private void DistanceAnalyst_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (m_progressForm != null)
				{
					if (e.Percent > 100)
					{
						return;
					}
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

		/// <summary>
		/// 检查OK按钮是否可用
		/// </summary>
		private void CheckButtonOKEnabled()
		{
			try
			{
				this.m_buttonOK.Enabled = true;
				 //最大分配距离
				//分辨率
                if (m_textBoxCellSize.CurrentErrorType != TextBoxNumeric.ErrorType.None || string.IsNullOrEmpty(m_textBoxCellSize.Text) ||
                    m_textBoxMaxDistance.CurrentErrorType != TextBoxNumeric.ErrorType.None || this.m_comboBoxSourceDataset.Items.Count <= 0
					|| m_distanceAnalystParameter == null || m_textBoxDistanceDataset.IsError ||
					!string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxAllocationDataset)) ||
					!string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDirectionDataset))||
					!string.IsNullOrEmpty(m_errorProvider.GetError(m_textBoxDistanceDataset)))
				{
					this.m_buttonOK.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		private bool CheckDatasetNamesEqual(UITextBox textBox1,UITextBox textBox2,UITextBox textBox3)
		{
			bool result = false;
			string name1 = textBox1.Text.Trim();
			string name2 = textBox2.Text.Trim();
			string name3 = textBox3.Text.Trim();
			if (name1 == name2 || name1 == name3 || name2 == name3)
			{
				result = true;
			}
			return result;
		}

		private void SetDatasetNameEqualError(UITextBox textBox)
		{
			if (textBox.Focused)
			{
			    if (CheckDatasetNamesEqual(m_textBoxDirectionDataset, m_textBoxDistanceDataset, m_textBoxAllocationDataset))
			    {
			        m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
			        m_errorProvider.SetError(textBox, SpatialAnalystResources.String_ResultDatasetName_Illegal);
			    }
			    else
			    {
			        m_errorProvider.Clear();
			    }
			}
		    this.CheckButtonOKEnabled();
		}

		private bool SetDatasetNameIllegalError(Datasource datasource, UITextBox textBox)
		{
			bool result = false;
			//非法检验
			if (textBox.Focused && datasource != null)
			{
				if (!datasource.Datasets.IsAvailableDatasetName(textBox.Text))
				{
					m_errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
					m_errorProvider.SetError(textBox, SpatialAnalystResources.String_ResultDatasetName_Illegal);
					result = true;
				}
				else
				{
					m_errorProvider.Clear();
				}
			}
			this.CheckButtonOKEnabled();
			return result;
		}
	}
}
