/*
 * A vector import settings panel for SCV files, using the SCV caption from ConversionResources.
 * Its layout hides the CAD import option, the dataset-type label and the source-file group, and
 * gives the encode-type combo an empty list of types.
 */
using System;
using SuperMap.Desktop;
namespace SuperMap.Desktop.UI.Conversion
{
	[Description.HelpKeyword("0220110")]
	public class ImportSettingPanelSCV : ImportSettingPanelVectorBase
	{
		private System.ComponentModel.IContainer components = null;

		public ImportSettingPanelSCV()
		{
			InitializeComponent();

			InitializeEncodeType();
			ProcessUIString(SuperMap.Desktop.Properties.ConversionResources.String_FormImportSCV_Text);
			this.RegistEvent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_groupBoxTargetDatasetInfo.SuspendLayout();
			this.m_uiGroupBoxConversionParams.SuspendLayout();
			this.m_uiGroupBoxSourceFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxTargetDatasetInfo
			// 
			this.m_groupBoxTargetDatasetInfo.Size = new System.Drawing.Size(534, 74);
			// 
			// m_uiComboBoxImportAsCAD
			// 
			this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
			this.m_uiComboBoxImportAsCAD.Visible = false;
			// 
			// m_uiLabelDatasetType
			// 
			this.m_uiLabelDatasetType.Visible = false;
			// 
			// m_comboBoxEncodeType
			// 
			this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
			// 
			// m_uiComboBoxImportMode
			// 
			this.m_uiComboBoxImportMode.Size = new System.Drawing.Size(132, 20);
			// 
			// m_uiGroupBoxConversionParams
			// 
			this.m_uiGroupBoxConversionParams.Location = new System.Drawing.Point(3, 114);
			// 
			// m_uiGroupBoxSourceFile
			// 
			this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 205);
			this.m_uiGroupBoxSourceFile.Visible = false;
			// 
			// m_uiTextBoxSourceFile
			// 
			this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(118, 19);
			// 
			// m_uiButtonProperty
			// 
			this.m_uiButtonProperty.Location = new System.Drawing.Point(453, 17);
			// 
			// m_uiTextBoxSourceFile1
			// 
			this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 175);
			// 
			// m_uiButtonProperty1
			// 
			this.m_uiButtonProperty1.Location = new System.Drawing.Point(456, 173);
			// 
			// m_uiLabelFilePath1
			// 
			this.m_uiLabelFilePath1.Location = new System.Drawing.Point(2, 178);
			// 
			// m_uiCheckBoxCreateSpatialIndex
			// 
			this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(397, 48);
			// 
			// m_uiCheckBoxCreateFieldIndex
			// 
			this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(265, 49);
			// 
			// ImportSettingPanelSCV
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ImportSettingPanelSCV";
			this.Size = new System.Drawing.Size(540, 170);
			this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
			this.m_groupBoxTargetDatasetInfo.PerformLayout();
			this.m_uiGroupBoxConversionParams.ResumeLayout(false);
			this.m_uiGroupBoxConversionParams.PerformLayout();
			this.m_uiGroupBoxSourceFile.ResumeLayout(false);
			this.m_uiGroupBoxSourceFile.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region 重写
		protected override void UpdateControls()
		{
			try
			{
				// This runs ahead of base.UpdateControls, and an exception from either call is
				// written as a stack trace to the application output.
				RemoveImportModeAppend();
				base.UpdateControls();
			}
			catch (System.Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

	}
}
