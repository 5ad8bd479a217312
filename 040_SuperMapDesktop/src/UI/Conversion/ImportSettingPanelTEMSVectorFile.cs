/*
 * Settings panel for TEMS vector and TEMS building vector imports, built on the vector panel base.
 * Its layout hides the CAD import choice, the dataset-type label and the source-file group.
 * Assigning DataFileInfos sets the header to the title of the matching format.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI.Conversion
{
	public class ImportSettingPanelTEMSVectorFile : ImportSettingPanelVectorBase
	{
		private System.ComponentModel.IContainer components = null;

		public override SuperMap.Desktop.UI.Conversion.DataFileInfo[] DataFileInfos
		{
			set
			{
				base.DataFileInfos = value;
				if (this.m_dataFileInfos != null && this.m_dataFileInfos.Count > 0)
				{
					string headerText = string.Empty;
					// Only the first file's type picks the header. Any type other than
					// TEMSBuildingVector gets the TEMS vector title.
					FileType fileType = this.m_dataFileInfos[0].TypeInfo.FileType;
					if (fileType == FileType.TEMSBuildingVector)
					{
						headerText = ConversionResources.String_FormImportTEMSBuildingVector_Text;
					}
					else
					{
						headerText = ConversionResources.String_FormImportTEMSVector_Text;
					}
					this.m_importSettingPanelHeader.Text = headerText;
				}
			}
		}

		public ImportSettingPanelTEMSVectorFile()
		{
			this.InitializeComponent();
			this.InitializeEncodeType();
			this.ProcessUIString(string.Empty);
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
			this.m_uiComboBoxImportAsCAD.SupportedDatasetTypes = new DatasetType[0];
			this.m_uiComboBoxImportAsCAD.Visible = false;
			// 
			// m_uiLabelDatasetType
			// 
			this.m_uiLabelDatasetType.Visible = false;
			// 
			// m_comboBoxEncodeType
			// 
			this.m_comboBoxEncodeType.SupportedEncodeTypes = new EncodeType[0];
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
			this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 200);
			this.m_uiGroupBoxSourceFile.Visible = false;
			// 
			// m_uiTextBoxSourceFile1
			// 
			this.m_uiTextBoxSourceFile1.Location = new System.Drawing.Point(121, 174);
			// 
			// m_uiButtonProperty1
			// 
			this.m_uiButtonProperty1.Location = new System.Drawing.Point(457, 171);
			// 
			// m_uiLabelFilePath1
			// 
			this.m_uiLabelFilePath1.Location = new System.Drawing.Point(9, 177);
			// 
			// m_uiCheckBoxCreateSpatialIndex
			// 
			this.m_uiCheckBoxCreateSpatialIndex.Location = new System.Drawing.Point(397, 49);
			// 
			// m_uiCheckBoxCreateFieldIndex
			// 
			this.m_uiCheckBoxCreateFieldIndex.Location = new System.Drawing.Point(265, 49);
			// 
			// ImportSettingPanelTEMSVectorFile
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ImportSettingPanelTEMSVectorFile";
			this.Size = new System.Drawing.Size(540, 198);
			this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
			this.m_groupBoxTargetDatasetInfo.PerformLayout();
			this.m_uiGroupBoxConversionParams.ResumeLayout(false);
			this.m_uiGroupBoxConversionParams.PerformLayout();
			this.m_uiGroupBoxSourceFile.ResumeLayout(false);
			this.m_uiGroupBoxSourceFile.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
