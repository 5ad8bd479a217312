/*
 * A modal dialog that runs line topology cleaning on one writable line or network dataset. On load
 * it fills the datasource list. Choosing a datasource refills the dataset list and resets the
 * advanced-settings form. Choosing a dataset resets that form's tolerances and updates the OK and
 * Advance buttons. OK runs DoWork inside a progress form; DoWork builds TopologyProcessingOptions
 * from the seven check boxes and the advanced form's controls, then calls
 * TopologyProcessing.Clean. The advanced form lives as long as the dialog, so values entered there
 * carry over between Advance clicks.
 */
using System;
using SuperMap.Data;
using Resources = SuperMap.Desktop.Properties.Resources;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Data.Topology;
namespace SuperMap.Desktop
{
	internal class _FormTopoLine : UIForm
	{
		private System.ComponentModel.IContainer components;
		private UIGroupBox m_groupBoxSourceData;
		private UILabel m_labelDatasource;
		private UILabel m_labelDataset;
		private UICheckBox m_checkBoxIntersectLines;
		private UIButton m_buttonCancle;
		private UICheckBox m_checkBoxCleanIndenticalVertices;
		private UICheckBox m_checkBoxCleanUndershoots;
		private UIButton m_buttonOK;
		private UICheckBox m_checkBoxCleanRepeatLines;
		private UIGroupBox m_groupBoxFixTopoError;
		private UICheckBox m_checkBoxMergeNodes;
		private UICheckBox m_checkBoxCleanPseudoNodes;
		private UICheckBox m_checkBoxCleanOvershoots;
		private ComboBoxDatasource m_comboBoxSourceDatasource;
		private ComboBoxDataset m_comboBoxDataset;
		private UIButton m_buttonAdvanceSettings;
		/// <summary>
		/// Last dataset seen by the dataset selection handler, compared against the new selection
		/// so tolerances are reset only when the dataset really changes.
		/// </summary>
		private Dataset m_preSelectedDataset;
		/// <summary>
		/// Advanced settings form whose text boxes and vertex-filter combo DoWork reads directly;
		/// the overshoot and undershoot handlers also toggle its tolerance boxes.
		/// </summary>
		private _FormTopologyProcessingSettings m_advanceForm;
		/// <summary>
		/// Set when OK starts a run and read by the Stepped handler, which treats a null value as a
		/// request to cancel.
		/// </summary>
		private FormProgressAsyn<bool> m_progressForm;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormTopoLine));
			this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
			this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
			this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
			this.m_checkBoxIntersectLines = new SuperMap.Desktop.UI.UICheckBox();
			this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxCleanIndenticalVertices = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxCleanUndershoots = new SuperMap.Desktop.UI.UICheckBox();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxCleanRepeatLines = new SuperMap.Desktop.UI.UICheckBox();
			this.m_groupBoxFixTopoError = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxCleanOvershoots = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxMergeNodes = new SuperMap.Desktop.UI.UICheckBox();
			this.m_checkBoxCleanPseudoNodes = new SuperMap.Desktop.UI.UICheckBox();
			this.m_buttonAdvanceSettings = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxSourceData.SuspendLayout();
			this.m_groupBoxFixTopoError.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxSourceData
			// 
			this.m_groupBoxSourceData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxDataset);
			this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelDatasource);
			this.m_groupBoxSourceData.Controls.Add(this.m_labelDataset);
			this.m_groupBoxSourceData.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_groupBoxSourceData.Location = new System.Drawing.Point(12, 12);
			this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
			this.m_groupBoxSourceData.Size = new System.Drawing.Size(313, 75);
			this.m_groupBoxSourceData.TabIndex = 0;
			this.m_groupBoxSourceData.TabStop = false;
			this.m_groupBoxSourceData.Text = "SourceData";
			// 
			// m_comboBoxDataset
			// 
			this.m_comboBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxDataset.FormattingEnabled = true;
			this.m_comboBoxDataset.Information = "";
			this.m_comboBoxDataset.IsFirstItemEmpty = false;
			this.m_comboBoxDataset.Location = new System.Drawing.Point(88, 46);
			this.m_comboBoxDataset.Name = "m_comboBoxDataset";
			this.m_comboBoxDataset.Size = new System.Drawing.Size(219, 22);
			this.m_comboBoxDataset.TabIndex = 3;
			this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
			// 
			// m_comboBoxSourceDatasource
			// 
			this.m_comboBoxSourceDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSourceDatasource.FormattingEnabled = true;
			this.m_comboBoxSourceDatasource.IncludeReadOnly = false;
			this.m_comboBoxSourceDatasource.Information = "";
			this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(88, 20);
			this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
			this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(219, 22);
			this.m_comboBoxSourceDatasource.TabIndex = 1;
			this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
			// 
			// m_labelDatasource
			// 
			this.m_labelDatasource.AutoSize = true;
			this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDatasource.Location = new System.Drawing.Point(11, 23);
			this.m_labelDatasource.Name = "m_labelDatasource";
			this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
			this.m_labelDatasource.TabIndex = 0;
			this.m_labelDatasource.Text = "Datasource:";
			// 
			// m_labelDataset
			// 
			this.m_labelDataset.AutoSize = true;
			this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDataset.Location = new System.Drawing.Point(11, 49);
			this.m_labelDataset.Name = "m_labelDataset";
			this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
			this.m_labelDataset.TabIndex = 2;
			this.m_labelDataset.Text = "Dataset:";
			// 
			// m_checkBoxIntersectLines
			// 
			this.m_checkBoxIntersectLines.AutoSize = true;
			this.m_checkBoxIntersectLines.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxIntersectLines.Checked = true;
			this.m_checkBoxIntersectLines.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxIntersectLines.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxIntersectLines.InformationText = "";
			this.m_checkBoxIntersectLines.Location = new System.Drawing.Point(13, 20);
			this.m_checkBoxIntersectLines.Name = "m_checkBoxIntersectLines";
			this.m_checkBoxIntersectLines.Size = new System.Drawing.Size(120, 16);
			this.m_checkBoxIntersectLines.TabIndex = 0;
			this.m_checkBoxIntersectLines.Text = "LinesIntersected";
			this.m_checkBoxIntersectLines.UseVisualStyleBackColor = true;
			this.m_checkBoxIntersectLines.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_buttonCancle
			// 
			this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancle.Location = new System.Drawing.Point(250, 216);
			this.m_buttonCancle.Name = "m_buttonCancle";
			this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancle.TabIndex = 4;
			this.m_buttonCancle.Text = "Cancle";
			this.m_buttonCancle.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxCleanIndenticalVertices
			// 
			this.m_checkBoxCleanIndenticalVertices.AutoSize = true;
			this.m_checkBoxCleanIndenticalVertices.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxCleanIndenticalVertices.Checked = true;
			this.m_checkBoxCleanIndenticalVertices.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxCleanIndenticalVertices.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxCleanIndenticalVertices.InformationText = "";
			this.m_checkBoxCleanIndenticalVertices.Location = new System.Drawing.Point(148, 64);
			this.m_checkBoxCleanIndenticalVertices.Name = "m_checkBoxCleanIndenticalVertices";
			this.m_checkBoxCleanIndenticalVertices.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxCleanIndenticalVertices.TabIndex = 5;
			this.m_checkBoxCleanIndenticalVertices.Text = "CleanRedundantVertices";
			this.m_checkBoxCleanIndenticalVertices.UseVisualStyleBackColor = true;
			this.m_checkBoxCleanIndenticalVertices.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_checkBoxCleanUndershoots
			// 
			this.m_checkBoxCleanUndershoots.AutoSize = true;
			this.m_checkBoxCleanUndershoots.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxCleanUndershoots.Checked = true;
			this.m_checkBoxCleanUndershoots.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxCleanUndershoots.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxCleanUndershoots.InformationText = "";
			this.m_checkBoxCleanUndershoots.Location = new System.Drawing.Point(148, 42);
			this.m_checkBoxCleanUndershoots.Name = "m_checkBoxCleanUndershoots";
			this.m_checkBoxCleanUndershoots.Size = new System.Drawing.Size(120, 16);
			this.m_checkBoxCleanUndershoots.TabIndex = 3;
			this.m_checkBoxCleanUndershoots.Text = "CleanUndershoots";
			this.m_checkBoxCleanUndershoots.UseVisualStyleBackColor = false;
			this.m_checkBoxCleanUndershoots.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(169, 216);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// m_checkBoxCleanRepeatLines
			// 
			this.m_checkBoxCleanRepeatLines.AutoSize = true;
			this.m_checkBoxCleanRepeatLines.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxCleanRepeatLines.Checked = true;
			this.m_checkBoxCleanRepeatLines.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxCleanRepeatLines.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxCleanRepeatLines.InformationText = "";
			this.m_checkBoxCleanRepeatLines.Location = new System.Drawing.Point(148, 20);
			this.m_checkBoxCleanRepeatLines.Name = "m_checkBoxCleanRepeatLines";
			this.m_checkBoxCleanRepeatLines.Size = new System.Drawing.Size(144, 16);
			this.m_checkBoxCleanRepeatLines.TabIndex = 1;
			this.m_checkBoxCleanRepeatLines.Text = "CleanDuplicatedLines";
			this.m_checkBoxCleanRepeatLines.UseVisualStyleBackColor = true;
			this.m_checkBoxCleanRepeatLines.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_groupBoxFixTopoError
			// 
			this.m_groupBoxFixTopoError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxFixTopoError.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxCleanOvershoots);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxIntersectLines);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxCleanUndershoots);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxCleanRepeatLines);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxMergeNodes);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxCleanPseudoNodes);
			this.m_groupBoxFixTopoError.Controls.Add(this.m_checkBoxCleanIndenticalVertices);
			this.m_groupBoxFixTopoError.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_groupBoxFixTopoError.Location = new System.Drawing.Point(12, 99);
			this.m_groupBoxFixTopoError.Name = "m_groupBoxFixTopoError";
			this.m_groupBoxFixTopoError.Size = new System.Drawing.Size(313, 111);
			this.m_groupBoxFixTopoError.TabIndex = 1;
			this.m_groupBoxFixTopoError.TabStop = false;
			this.m_groupBoxFixTopoError.Text = "FixTopogyError";
			// 
			// m_checkBoxCleanOvershoots
			// 
			this.m_checkBoxCleanOvershoots.AutoSize = true;
			this.m_checkBoxCleanOvershoots.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxCleanOvershoots.Checked = true;
			this.m_checkBoxCleanOvershoots.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxCleanOvershoots.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxCleanOvershoots.InformationText = "";
			this.m_checkBoxCleanOvershoots.Location = new System.Drawing.Point(13, 42);
			this.m_checkBoxCleanOvershoots.Name = "m_checkBoxCleanOvershoots";
			this.m_checkBoxCleanOvershoots.Size = new System.Drawing.Size(114, 16);
			this.m_checkBoxCleanOvershoots.TabIndex = 2;
			this.m_checkBoxCleanOvershoots.Text = "CleanOvershoots";
			this.m_checkBoxCleanOvershoots.UseVisualStyleBackColor = false;
			this.m_checkBoxCleanOvershoots.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_checkBoxMergeNodes
			// 
			this.m_checkBoxMergeNodes.AutoSize = true;
			this.m_checkBoxMergeNodes.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxMergeNodes.Checked = true;
			this.m_checkBoxMergeNodes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxMergeNodes.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxMergeNodes.InformationText = "";
			this.m_checkBoxMergeNodes.Location = new System.Drawing.Point(13, 86);
			this.m_checkBoxMergeNodes.Name = "m_checkBoxMergeNodes";
			this.m_checkBoxMergeNodes.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxMergeNodes.TabIndex = 6;
			this.m_checkBoxMergeNodes.Text = "MergeAdjacentEndpoints";
			this.m_checkBoxMergeNodes.UseVisualStyleBackColor = true;
			this.m_checkBoxMergeNodes.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_checkBoxCleanPseudoNodes
			// 
			this.m_checkBoxCleanPseudoNodes.AutoSize = true;
			this.m_checkBoxCleanPseudoNodes.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxCleanPseudoNodes.Checked = true;
			this.m_checkBoxCleanPseudoNodes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxCleanPseudoNodes.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
			this.m_checkBoxCleanPseudoNodes.InformationText = "";
			this.m_checkBoxCleanPseudoNodes.Location = new System.Drawing.Point(13, 64);
			this.m_checkBoxCleanPseudoNodes.Name = "m_checkBoxCleanPseudoNodes";
			this.m_checkBoxCleanPseudoNodes.Size = new System.Drawing.Size(120, 16);
			this.m_checkBoxCleanPseudoNodes.TabIndex = 4;
			this.m_checkBoxCleanPseudoNodes.Text = "CleanPseudoNodes";
			this.m_checkBoxCleanPseudoNodes.UseVisualStyleBackColor = true;
			this.m_checkBoxCleanPseudoNodes.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
			// 
			// m_buttonAdvanceSettings
			// 
			this.m_buttonAdvanceSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonAdvanceSettings.Location = new System.Drawing.Point(12, 216);
			this.m_buttonAdvanceSettings.Name = "m_buttonAdvanceSettings";
			this.m_buttonAdvanceSettings.Size = new System.Drawing.Size(75, 23);
			this.m_buttonAdvanceSettings.TabIndex = 2;
			this.m_buttonAdvanceSettings.Text = "Advance";
			this.m_buttonAdvanceSettings.UseVisualStyleBackColor = true;
			this.m_buttonAdvanceSettings.Click += new System.EventHandler(this.m_buttonAdvanceSettings_Click);
			// 
			// _FormTopoLine
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancle;
			this.ClientSize = new System.Drawing.Size(339, 254);
			this.Controls.Add(this.m_buttonCancle);
			this.Controls.Add(this.m_buttonAdvanceSettings);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxFixTopoError);
			this.Controls.Add(this.m_groupBoxSourceData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormTopoLine";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LineTopology";
			this.Load += new System.EventHandler(this._FormTopoLine_Load);
			this.m_groupBoxSourceData.ResumeLayout(false);
			this.m_groupBoxSourceData.PerformLayout();
			this.m_groupBoxFixTopoError.ResumeLayout(false);
			this.m_groupBoxFixTopoError.PerformLayout();
			this.ResumeLayout(false);
		}
		
		public _FormTopoLine()
		{
			// Created before the designer code and before Load fills the combos, because the
			// dataset selection handler writes TargetDataset on it without a null check.
			this.m_advanceForm = new _FormTopologyProcessingSettings();
			this.InitializeComponent();
		}
		private void _FormTopoLine_Load(object sender, EventArgs e)
		{
			this.InitializationResources();
			this.InitializationSourceDatasourceComboBox();
			this.SetOKButtonEnabled();
			// Attached here rather than in the designer code, so the designer's initial Checked =
			// true does not fire them; they react only to toggles after load.
			this.m_checkBoxCleanOvershoots.CheckedChanged += new EventHandler(m_checkBoxCleanOvershoots_CheckedChanged);
			this.m_checkBoxCleanUndershoots.CheckedChanged += new EventHandler(m_checkBoxCleanUndershoots_CheckedChanged);
		}

		void m_checkBoxCleanUndershoots_CheckedChanged(object sender, EventArgs e)
		{
			// Only greys out the tolerance box; DoWork still reads its Value whether or not
			// undershoot extension is on.
			this.m_advanceForm.m_textBoxUndershootsTolerance.Enabled = this.m_checkBoxCleanUndershoots.Checked;
		}

		void m_checkBoxCleanOvershoots_CheckedChanged(object sender, EventArgs e)
		{
			this.m_advanceForm.m_textBoxOvershootsTolerance.Enabled =this.m_checkBoxCleanOvershoots.Checked;
		}

		private void InitializationResources()
		{
			// If any resource lookup throws, the empty catch skips the remaining assignments and
			// those controls keep their designer texts.
			try
			{
				this.Text = TopologyResources.String_TopoLineTitle;
				this.m_labelDatasource.Text = Resources.String_Label_Datasource;
				this.m_labelDataset.Text = Resources.String_Label_Dataset;
				this.m_groupBoxSourceData.Text = Resources.String_GroupBox_SourceData;
				this.m_groupBoxFixTopoError.Text=TopologyResources.String_FixTopoErrorSettings;
				this.m_checkBoxCleanPseudoNodes.Text = TopologyResources.String_CleanPseudoNodes;
				this.m_checkBoxMergeNodes.Text = TopologyResources.String_MergeAdjacentEndpoints;
				this.m_checkBoxIntersectLines.Text = TopologyResources.String_LinesIntersected;
				this.m_checkBoxCleanRepeatLines.Text = TopologyResources.String_CleanDuplicatedLines;
				this.m_checkBoxCleanOvershoots.Text = TopologyResources.String_CleanOvershoots;
				this.m_checkBoxCleanIndenticalVertices.Text = TopologyResources.String_RedundantVertices;
				this.m_checkBoxCleanUndershoots.Text = TopologyResources.String_CleanUndershoots; 
				this.m_buttonAdvanceSettings.Text = Resources.String_Button_Advance;
				this.m_buttonCancle.Text = Resources.String_Button_Cancel;
				this.m_buttonOK.Text = Resources.String_Button_OK;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Shared by all seven option check boxes, so OK is disabled as soon as every option is
		/// cleared.
		/// </summary>
		private void CheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.SetOKButtonEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
		/// <summary>
		/// Relays Clean's progress to the progress form; setting e.Cancel asks Clean to stop when
		/// the user cancelled or no progress form exists.
		/// </summary>
		private void TopologyProcessing_Stepped(object sender, SteppedEventArgs e)
		{
			try
			{
				if (this.m_progressForm != null)
				{
					this.m_progressForm.UpdateProgress(this.Text, e.Message, e.Percent, e.RemainTime);
				}
				if ((this.m_progressForm == null) || this.m_progressForm.IsCancel)
				{
					e.Cancel = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.m_comboBoxDataset.SelectedDataset != null)
				{
					DatasetVector dataset = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
					// An open dataset is closed only after the user confirms; answering No returns
					// before any progress form is created.
					if (dataset.IsOpen)
					{
						if (MessageBox.Show(string.Format(TopologyResources.String_DatasetOpen, dataset.Name), UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							dataset.Close();
						}
						else
						{
							return;
						}
					}
					this.m_progressForm = UI.CommonToolkit.CreateProgressForm<bool>(this.Text, true);
					this.Cursor = Cursors.WaitCursor;
					// DoWork runs through the progress form, and the dialog closes with OK only
					// when DoWork reports success.
					if (this.m_progressForm.DoWork(delegate 
                        {
                            return this.DoWork();
                        }))
					{
						this.DialogResult = DialogResult.OK;
					}
				}
			}
			catch(Exception ex)
			{
				Application.ActiveApplication.Output.Output (ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Runs on every path, including exceptions and the No answer, so the wait cursor
				// never sticks.
				this.Cursor = Cursors.Default;
			}
		}
		
		private bool DoWork()
		{
			// Filled on every path, including the catch, and written to the output after the
			// finally block.
			string message = string.Empty;
			DatasetVector target = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
			bool result = false;
			try
			{
				UserInfoManage userManager = Application.ActiveApplication.UserInfoManage;
				// Start is recorded before cleaning; only a completed Clean call records success
				// or failure, while an exception is logged against the same function ID instead.
				userManager.FunctionStart(FunctionID.LineTopoFunctionID);
				TopologyProcessingOptions currentOperation = new TopologyProcessingOptions();
				// Values come straight from the advanced form's controls, so they apply even if
				// the user never opened that form; ResetTolerance refreshes them when the dataset
				// changes.
				currentOperation.ArcFilterString = m_advanceForm.m_textBoxSQLExpression.Text;
				currentOperation.AreAdjacentEndpointsMerged = this.m_checkBoxMergeNodes.Checked;
				currentOperation.AreDuplicatedLinesCleaned = this.m_checkBoxCleanRepeatLines.Checked;
				currentOperation.AreLinesIntersected = this.m_checkBoxIntersectLines.Checked;
				currentOperation.AreOvershootsCleaned =this.m_checkBoxCleanOvershoots.Checked;
				currentOperation.ArePseudoNodesCleaned = this.m_checkBoxCleanPseudoNodes.Checked;
				currentOperation.AreRedundantVerticesCleaned =this.m_checkBoxCleanIndenticalVertices.Checked;
				currentOperation.AreUndershootsExtended =this.m_checkBoxCleanUndershoots.Checked;
				currentOperation.OvershootsTolerance = m_advanceForm.m_textBoxOvershootsTolerance.Value;
				currentOperation.UndershootsTolerance = m_advanceForm.m_textBoxUndershootsTolerance.Value;
				currentOperation.VertexTolerance = m_advanceForm.m_textBoxVertexTolerance.Value;
				// When a vertex filter dataset is chosen, all of its records are queried with an
				// empty attribute filter and a static cursor, and passed as the vertex filter
				// recordset.
				if(m_advanceForm.m_comboBoxVertexFilterDataSet.SelectedDataset!=null)
				{
					QueryParameter queryParameter=new QueryParameter();
					queryParameter.AttributeFilter =string.Empty;
					queryParameter.CursorType = CursorType.Static;
					currentOperation.VertexFilterRecordset = (m_advanceForm.m_comboBoxVertexFilterDataSet.SelectedDataset as DatasetVector).Query(queryParameter);
				}
				// The filter mode is set only when intersection is on: a blank or whitespace arc
				// filter with no vertex recordset gives None, and anything else gives
				// ArcFirstAndVertexSecond. For example, an arc filter of "  " with no vertex
				// dataset trims to empty and yields None.
				if (currentOperation.AreLinesIntersected == true)
				{
					if (string.IsNullOrEmpty(currentOperation.ArcFilterString.Trim())&&(currentOperation.VertexFilterRecordset==null))
					{
						currentOperation.FilterMode = ArcAndVertexFilterMode.None;
					}
					else
					{
						currentOperation.FilterMode = ArcAndVertexFilterMode.ArcFirstAndVertexSecond;
					}
                }
				// Stepped is a static event, so it is subscribed only for this call and removed in
				// the finally block; otherwise handlers would pile up across runs. Removing it
				// with a new delegate works because delegates compare by target and method.
				TopologyProcessing.Stepped += new SteppedEventHandler(this.TopologyProcessing_Stepped);
				DateTime start = DateTime.Now;

				result = TopologyProcessing.Clean(target, currentOperation);
				
				DateTime end = DateTime.Now;
				// The elapsed wall-clock seconds appear only in the success message.
				double totalSecond = (end - start).TotalSeconds;
				if (result)
				{
					message = string.Format(TopologyResources.String_TopoLineSucceed, target.Name,totalSecond);
					userManager.FunctionSuccess(FunctionID.LineTopoFunctionID);
				}
				else
				{
					message = string.Format(TopologyResources.String_TopoLineFailed, target.Name);
					userManager.FunctionFailed(FunctionID.LineTopoFunctionID);
				}
			}
			catch(Exception e)
			{
				message = string.Format(TopologyResources.String_TopoLineFailed, target != null ? target.Name : string.Empty);
				message =message+" "+ e.StackTrace;
				Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.LineTopoFunctionID);
			}
			finally
			{
				TopologyProcessing.Stepped -= new SteppedEventHandler(TopologyProcessing_Stepped);
			}
			Application.ActiveApplication.Output.Output (message,InfoType.Information);
			return result;
		}
		private void m_comboBoxSourceDatasource_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and in that case nothing is refreshed.
			if (this.m_comboBoxSourceDatasource.SelectedIndex > -1)
			{
				if(this.m_advanceForm!=null)
				{
					this.m_advanceForm.ResetComboBox(m_comboBoxSourceDatasource.SelectedDatasource);
				}
				this.InitializationDatasetsComboBox(m_comboBoxSourceDatasource.SelectedDatasource);
				// An empty dataset list leaves no selection to update the Advance button, so it is
				// updated here.
				if(this.m_comboBoxDataset.Items.Count<=0)
				{
					this.SetAdvanceButtonEnabled();
				}
			}
		}

		private void m_comboBoxDataset_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Reselecting the same dataset keeps the user's edited tolerances; only a
				// different non-null dataset resets them.
				if(this.m_comboBoxDataset.SelectedDataset!=null&&m_comboBoxDataset.SelectedDataset!=this.m_preSelectedDataset&&this.m_advanceForm!=null)
				{	
					this.m_advanceForm.ResetTolerance(this.m_comboBoxDataset.SelectedDataset as DatasetVector);
				}
				this.m_preSelectedDataset = this.m_comboBoxDataset.SelectedDataset;
				// Assigned on every change, so the advanced form's target becomes null when
				// nothing is selected.
				this.m_advanceForm.TargetDataset = this.m_comboBoxDataset.SelectedDataset as DatasetVector;
				this.SetOKButtonEnabled();
				this.SetAdvanceButtonEnabled();
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}
		private void InitializationDatasetsComboBox(Datasource datasource)
		{
			try
			{
				this.m_comboBoxDataset.Items.Clear();
				// Only line and network datasets that are not read-only are listed.
				foreach (Dataset aDataset in datasource.Datasets)
				{
					if (aDataset.Type == DatasetType.Line || aDataset.Type == DatasetType.Network)
					{
                        if (aDataset.IsReadOnly != true)
                        {
							m_comboBoxDataset.Add(aDataset);
						}
					}
				}
				Dataset preSelectedDataset = null;
				// Preference goes to the first line or network dataset among the application's
				// active datasets. Failing that the first listed item is selected, and an empty
				// list disables OK.
				foreach (Dataset aDataset in Application.ActiveDatasets)
				{
					if (aDataset.Type == DatasetType.Network || aDataset.Type == DatasetType.Line)
					{
						preSelectedDataset = aDataset;
						break;
					}
				}
				if (preSelectedDataset != null)
				{
					this.m_comboBoxDataset.SelectedDataset = preSelectedDataset;
				}
				else if (m_comboBoxDataset.Items.Count > 0)
				{
					this.m_comboBoxDataset.SelectedIndex = 0;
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
		private void InitializationSourceDatasourceComboBox()
		{
			try
			{
				this.m_comboBoxSourceDatasource.Items.Clear();
				// The datasource whose alias matches the first active datasource is preselected;
				// read-only datasources are skipped entirely, and index 0 is the fallback.
				string aliasName = Application.ActiveDatasources.Length > 0 ? Application.ActiveDatasources[0].Alias : string.Empty;
				foreach (Datasource aSourceDatasource in Application.ActiveApplication.Workspace.Datasources)
				{
					if (!aSourceDatasource.IsReadOnly)
					{
						this.m_comboBoxSourceDatasource.Add(aSourceDatasource);
						if (aSourceDatasource.Alias == aliasName)
						{
							this.m_comboBoxSourceDatasource.SelectedDatasource = aSourceDatasource;
						}
					}
				}
				if (m_comboBoxSourceDatasource.Items.Count > 0 && this.m_comboBoxSourceDatasource.SelectedDatasource == null)
				{
					this.m_comboBoxSourceDatasource.SelectedIndex = 0;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
			}
		}

		private void SetOKButtonEnabled()
		{
			bool isEnabled = true;
			// && binds tighter than ||, so OK is disabled when all seven options are unchecked or
			// no dataset is selected. For example, only MergeNodes checked with a dataset selected
			// leaves OK enabled.
			if (!m_checkBoxCleanUndershoots.Checked && !m_checkBoxCleanIndenticalVertices.Checked && !m_checkBoxCleanOvershoots.Checked && !m_checkBoxCleanRepeatLines.Checked && !m_checkBoxIntersectLines.Checked && !m_checkBoxMergeNodes.Checked && !m_checkBoxCleanPseudoNodes.Checked || this.m_comboBoxDataset.SelectedDataset == null)
			{
				isEnabled = false;
			}
			this.m_buttonOK.Enabled = isEnabled;
		}
		private void SetAdvanceButtonEnabled()
		{
			bool isEnabled=false;
			if (this.m_comboBoxDataset.SelectedDataset!=null)
			{
				isEnabled = true;
			}
			this.m_buttonAdvanceSettings.Enabled = isEnabled;
		}
		private void m_buttonAdvanceSettings_Click(object sender, EventArgs e)
		{
			// Advance does nothing unless the selection is a vector dataset; if the form is
			// missing, it is rebuilt and primed with the current datasource and tolerances before
			// being shown modally.
			DatasetVector targetDataset=this.m_comboBoxDataset.SelectedDataset as DatasetVector;
			if (targetDataset!=null)
			{
				if(this.m_advanceForm==null)
				{
					this.m_advanceForm = new _FormTopologyProcessingSettings();
					m_advanceForm.ResetComboBox(this.m_comboBoxSourceDatasource.SelectedDatasource);
					m_advanceForm.ResetTolerance(targetDataset);
				}
				this.m_advanceForm.ShowDialog();
			}
		}
	}
}
