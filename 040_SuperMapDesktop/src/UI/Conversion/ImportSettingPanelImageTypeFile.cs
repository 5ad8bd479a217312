/*
 * Raster import settings panel for BMP, JPG, PNG and GIF picture files that adds a world file path
 * box. The header caption follows the file type of the first entry in m_dataFileInfos, both at
 * construction and whenever a new file list is assigned. Text entered in the path box is copied to
 * every file's import setting. UpdateControls fills the box from the shared value while
 * m_isUpdatingControls is set, so that refresh is not written back into the settings.
 */
namespace SuperMap.Desktop.UI.Conversion
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.Data.Conversion;
	using SuperMap.Desktop.Properties;

	/// <summary>
	/// 导入 BMP、JPG、PNG、GIF 图片文件的导入设置面板类
	/// </summary>
	public class ImportSettingPanelImageTypeFile : ImportSettingPanelRasterBase
	{
		#region 字段

		private IContainer components = null;
		protected UITextBoxWithButton m_uiTextBoxWorldFilePath;   // 世界文件路径的控件
		protected UILabel m_uiLabelWordFilePath;
		protected static string m_propertyNameWorldFilePath = "WorldFilePath";
		/// <summary>
		/// True only while UpdateControls is running. The finally block clears it even after a
		/// failure.
		/// </summary>
		private bool m_isUpdatingControls = false;
		#endregion

		#region 构造函数
		/// <summary>
		/// 图片文件导入设置面板类的构造函数
		/// </summary>
		public ImportSettingPanelImageTypeFile()
		{
			InitializeComponent();
			string headerText = ConversionResources.String_FormImportBMP_Text;
			// With a null or empty list, or a file type the switch does not cover, the BMP caption
			// stays as the default.
			if (this.m_dataFileInfos != null && this.m_dataFileInfos.Count > 0)
			{
				FileType type = this.m_dataFileInfos[0].TypeInfo.FileType;
				 switch (type)
				{
					case FileType.BMP:
						headerText = ConversionResources.String_FormImportBMP_Text;
						break;
					case FileType.JPG:
						headerText = ConversionResources.String_FormImportJPG_Text;
						break;
					case FileType.PNG:
						headerText = ConversionResources.String_FormImportPNG_Text;
						break;
					case FileType.GIF:
						headerText = ConversionResources.String_FormImportGIF_Text;
						break;
				}
			}
			ProcessUIString(headerText);
			this.InitializeDatasetType();
			this.InitializeImageEncodeType();
			this.RegistEvent();
		}
		#endregion

		#region 属性
		/// <summary>
		/// 设置当前待导入文件列表(设置时需要对文件设置面板标题做特别的处理)
		/// </summary>
		public override DataFileInfo[] DataFileInfos
		{
			set
			{
				// The base setter runs first, and the caption is then chosen from m_dataFileInfos
				// as it stands afterwards.
				base.DataFileInfos = value;
				if (this.m_dataFileInfos != null && this.m_dataFileInfos.Count > 0)
				{
					FileType type = this.m_dataFileInfos[0].TypeInfo.FileType;
					// Here a type the switch does not cover gives an empty caption rather than the
					// BMP one. A null or empty list leaves the caption unchanged.
					string headerText = string.Empty;
					switch (type)
					{
						case FileType.BMP:
							headerText = ConversionResources.String_FormImportBMP_Text;
							break;
						case FileType.JPG:
							headerText = ConversionResources.String_FormImportJPG_Text;
							break;
						case FileType.PNG:
							headerText = ConversionResources.String_FormImportPNG_Text;
							break;
						case FileType.GIF:
							headerText = ConversionResources.String_FormImportGIF_Text;
							break;
					}
					this.m_importSettingPanelHeader.Text = headerText;
				}
			}
		}
		#endregion

		#region 重写基类的方法
		/// <summary>
		/// 对控件界面显示的字符进行赋值
		/// </summary>
		/// <param name="headerCaption">设置面板标题</param>
		protected override void ProcessUIString(string headerCaption)
		{
			base.ProcessUIString(headerCaption);
			this.m_uiLabelWordFilePath.Text = ConversionResources.String_FormExport_LabelWorldFile;
		}

		/// <summary>
		/// 处理导入设置面板中事件交互的逻辑
		/// </summary>
		protected override void RegistEvent()
		{
			try
			{
				base.RegistEvent();
				// Wired after the base events. The handler checks m_isUpdatingControls and focus,
				// so only edits made in the box reach the settings.
				this.m_uiTextBoxWorldFilePath.TextChanged += new System.EventHandler(this.m_uiTextBoxWorldFilePath_TextChanged);
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// 初始化关联属性名称的列表
		/// </summary>
		protected override void AddPropertyNamesToList()
		{
			base.AddPropertyNamesToList();

			try
			{
				this.m_propertyNames.AddRange(new string[] {
					ImportSettingPanelImageTypeFile.m_propertyNameWorldFilePath
				});
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 更新控件状态
		/// </summary>
		protected override void UpdateControls()
		{
			try
			{
				base.UpdateControls();
				this.m_isUpdatingControls = true;
				if (this.m_uiTextBoxWorldFilePath != null)
				{
					// The filter is set only while it is still empty, so later refreshes keep
					// whatever filter is already in place.
					if (string.IsNullOrEmpty(this.m_uiTextBoxWorldFilePath.Filter))
					{
						this.m_uiTextBoxWorldFilePath.Filter = ConversionResources.String_FilterWorldFilePath;
					}
					object propertyValue = this.m_propertiesFirst[ImportSettingPanelImageTypeFile.m_propertyNameWorldFilePath];
					// There are three cases: one shared non-null path is shown, a shared null
					// disables the box, and differing paths leave the box editable but blank.
					if (this.m_propertyAllSameFlags[ImportSettingPanelImageTypeFile.m_propertyNameWorldFilePath])
					{
						if (propertyValue != null)
						{
							this.m_uiTextBoxWorldFilePath.Enabled = true;
							this.m_uiTextBoxWorldFilePath.Text = propertyValue as string;
						}
						else
						{
							this.m_uiTextBoxWorldFilePath.Enabled = false;
							this.m_uiTextBoxWorldFilePath.Text = string.Empty;
						}
					}

					// 受影响的导入设置的世界文件路径属性值不完全相同
					else
					{
						this.m_uiTextBoxWorldFilePath.Enabled = true;
						this.m_uiTextBoxWorldFilePath.Text = string.Empty;
					}
				}
			}
			catch (Exception ex)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			finally
			{
				// Cleared in finally so that an exception during the refresh cannot leave the text
				// handler silenced.
				this.m_isUpdatingControls = false;
			}
		}
		#endregion

		#region Designer生成的代码
		#region 界面事件

		/// <summary>
		/// 响应世界文件路径设置控件的文本改变事件,改变当前待导入文件列表中相应导入设置的世界文件路径属性的值
		/// </summary>
		private void m_uiTextBoxWorldFilePath_TextChanged(object sender, System.EventArgs e)
		{
			// Ignores changes made during UpdateControls, and changes made while neither the box
			// nor one of its child controls is focused or active.
			if (!this.m_isUpdatingControls && (this.m_uiTextBoxWorldFilePath.ActiveControl != null || this.m_uiTextBoxWorldFilePath.Focused))
			{
				string newWorldFilePath = this.m_uiTextBoxWorldFilePath.Text;

				foreach (DataFileInfo info in this.m_dataFileInfos)
				{
					// The same path, including an empty string, is written to every file, so
					// clearing the box clears the world file path for all of them.
					this.SetProperty(info.ImportSetting, ImportSettingPanelImageTypeFile.m_propertyNameWorldFilePath, newWorldFilePath);
				}
			}
		}
		#endregion

		/// <summary>
		/// Disposes the designer container when it exists, then calls the base Dispose.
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
		/// Creates the world file box and its label and adds them to the conversion parameters
		/// group. It repositions controls inherited from the base panel and hides the base panel's
		/// single source file row of label, text box and button.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_uiTextBoxWorldFilePath = new UITextBoxWithButton();
            this.m_uiLabelWordFilePath = new UILabel();
            this.m_groupBoxTargetDatasetInfo.SuspendLayout();
            this.m_uiGroupBoxConversionParams.SuspendLayout();
            this.m_uiGroupBoxSourceFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiLabelDatasetType
            // 
            this.m_uiLabelDatasetType.Location = new System.Drawing.Point(263, 50);
            // 
            // m_uiComboBoxDatasetType
            // 
            this.m_uiComboBoxDatasetType.SupportedDatasetTypes = new SuperMap.Data.DatasetType[0];
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.SupportedEncodeTypes = new SuperMap.Data.EncodeType[0];
            // 
            // m_uiGroupBoxConversionParams
            // 
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiTextBoxWorldFilePath);
            this.m_uiGroupBoxConversionParams.Controls.Add(this.m_uiLabelWordFilePath);
            this.m_uiGroupBoxConversionParams.Size = new System.Drawing.Size(534, 75);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelConversionMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiComboBoxImportMode, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiLabelWordFilePath, 0);
            this.m_uiGroupBoxConversionParams.Controls.SetChildIndex(this.m_uiTextBoxWorldFilePath, 0);
            // 
            // m_uiLabelFilePath
            // 
            this.m_uiLabelFilePath.Location = new System.Drawing.Point(9, 316);
            this.m_uiLabelFilePath.Visible = false;
            // 
            // m_uiButtonProperty
            // 
            this.m_uiButtonProperty.Location = new System.Drawing.Point(465, 311);
            this.m_uiButtonProperty.Visible = false;
            // 
            // m_uiTextBoxSourceFile
            // 
            this.m_uiTextBoxSourceFile.Location = new System.Drawing.Point(121, 313);
            this.m_uiTextBoxSourceFile.Visible = false;
            // 
            // m_uiGroupBoxSourceFile
            // 
            this.m_uiGroupBoxSourceFile.Location = new System.Drawing.Point(3, 197);
            // 
            // m_uiTextBoxWorldFilePath
            // 
            this.m_uiTextBoxWorldFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_uiTextBoxWorldFilePath.Description = SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_uiTextBoxWorldFilePath.Filter = SuperMap.Desktop.Properties.ConversionResources.String;
            this.m_uiTextBoxWorldFilePath.InitialDirectory = null;
            this.m_uiTextBoxWorldFilePath.Location = new System.Drawing.Point(118, 46);
            this.m_uiTextBoxWorldFilePath.Margin = new System.Windows.Forms.Padding(5);
            this.m_uiTextBoxWorldFilePath.MultiSelect = false;
            this.m_uiTextBoxWorldFilePath.Name = "m_uiTextBoxWorldFilePath";
            this.m_uiTextBoxWorldFilePath.Size = new System.Drawing.Size(408, 21);
            this.m_uiTextBoxWorldFilePath.TabIndex = 9;
            this.m_uiTextBoxWorldFilePath.Title = SuperMap.Desktop.Properties.ConversionResources.String;
            // 
            // m_uiLabelWordFilePath
            // 
            this.m_uiLabelWordFilePath.AutoSize = true;
            this.m_uiLabelWordFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_uiLabelWordFilePath.Location = new System.Drawing.Point(6, 50);
            this.m_uiLabelWordFilePath.Name = "m_uiLabelWordFilePath";
            this.m_uiLabelWordFilePath.Size = new System.Drawing.Size(101, 12);
            this.m_uiLabelWordFilePath.TabIndex = 8;
            this.m_uiLabelWordFilePath.Text = "World File Path:";
            // 
            // ImportSettingPanelImageTypeFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ImportSettingPanelImageTypeFile";
            this.Size = new System.Drawing.Size(540, 283);
            this.m_groupBoxTargetDatasetInfo.ResumeLayout(false);
            this.m_groupBoxTargetDatasetInfo.PerformLayout();
            this.m_uiGroupBoxConversionParams.ResumeLayout(false);
            this.m_uiGroupBoxConversionParams.PerformLayout();
            this.m_uiGroupBoxSourceFile.ResumeLayout(false);
            this.m_uiGroupBoxSourceFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
